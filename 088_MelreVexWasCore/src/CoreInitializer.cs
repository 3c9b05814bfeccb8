/*
 * Startup initializer that wires up the bug-report system, loads .NET Remoting channels and
 * services from the application's config file, and prints the result to the console.
 * OnInitializing runs these steps in that order, so the bug-report handlers are registered before
 * remoting configuration runs. PrintResult also changes process-wide thread-pool limits, so it is
 * not purely diagnostic.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Text;
using System.Threading;
using MelreVex.BUGReport;
using MelreVex.BUGReport.EventHandlers;
using MelreVex.BUGReport.LogWriters;
using MelreVex.Was.Core.Configuration;

namespace MelreVex.Was.Core
{
    public class CoreInitializer : ModuleInitializerBase
    {
        public override void OnInitializing()
        {
            InitializeBugReportSystem();

            // Reads channel and well-known service registrations from the current AppDomain config
            // file; false turns off the ensureSecurity option for the channels.
            RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, false);
            PrintResult();
        }

        static void PrintResult()
        {
            Console.WriteLine("Channels :");
            foreach (IChannel channel in ChannelServices.RegisteredChannels)
                if (channel is IChannelReceiver)
                {
                    IChannelReceiver receiver = (IChannelReceiver)channel;
                    string text = receiver.ToString();
                    // Receivers that expose channel data print their URIs, concatenated with no
                    // separator; other receivers print their ToString text.
                    if (receiver.ChannelData is IChannelDataStore)
                    {
                        string[] uris = ((IChannelDataStore)receiver.ChannelData).ChannelUris;
                        StringBuilder builder = new StringBuilder(uris.Length);
                        foreach (string uri in uris)
                        {
                            builder.Append(uri);
                        }
                        text = builder.ToString();
                    }
                    Console.WriteLine("\t{0}", text);
                }

            Console.WriteLine("Services :");
            foreach (WellKnownServiceTypeEntry service in RemotingConfiguration.GetRegisteredWellKnownServiceTypes())
                Console.WriteLine("| {0}| {1}|", service.ObjectUri.PadRight(45), service.Mode.ToString().PadRight(10));

            HealthConfigurationGroup gr = CoreConfiguration.Global.GroupHealth;

            Console.WriteLine("Memory terminator enable={0}, performance counter={1}, limit = {2}",
                    gr.MemoryTerminator.Enable,
                    gr.MemoryTerminator.PerformanceCounterName,
                    gr.MemoryTerminator.LimitValue);

            string connectiostStringTemplate = CoreConfiguration.Global.SectionModules.Dal.ConsumerConnectionStringTemplate;
            Console.WriteLine("Consumer Connection String Template={0}", connectiostStringTemplate);

            // Prints the pool limits, sets them, then prints them again so the console shows the
            // values before and after.
            int minThreadsWorker = 0, minThreadsIO = 0;
            ShowThreadPoolInforamtion();
            int maxThreadsWorker = 250;
            minThreadsIO = 2500;
            // Sets 250 worker and 2500 completion-port threads; the variable named minThreadsIO
            // holds the maximum here. The maximum is set before the minimum, so the later minimum
            // of 10 stays below this ceiling.
            ThreadPool.SetMaxThreads(maxThreadsWorker, minThreadsIO);
            minThreadsWorker = 10;
            minThreadsIO = 10;
            ThreadPool.SetMinThreads(minThreadsWorker, minThreadsIO);
            ShowThreadPoolInforamtion();
        }

        static void InitializeBugReportSystem()
        {
            try
            {
                // A missing or mistyped section ends in an exception caught below; the remaining
                // steps are skipped while startup continues.
                var bugReportConfiguration = (BugReportConfiguration)System.Configuration.ConfigurationManager.GetSection("valnolia.bugreport");
                SystemEventHandler.Config.ActiveUserLogin = Environment.UserName;
                SystemEventHandler.Config.ApplicationName = bugReportConfiguration.Application;
                SystemEventHandler.Config.ClientID = bugReportConfiguration.ClientID;
                SystemEventHandler.Config.ProductName = bugReportConfiguration.Product;
                SystemEventHandler.Config.ProductVersion = bugReportConfiguration.Version;


                ExceptionProcessor exeData = new ExceptionProcessor();


                SystemEventHandler.GetInstance().Processors.Add(exeData);


                WebServiceLogWriter webservice = new WebServiceLogWriter();

                string strUrl = bugReportConfiguration.URL;
                // Only an empty string keeps the writer's existing static URL.
                if (strUrl != string.Empty) WebServiceLogWriter.WebServiceUrl = strUrl;
                SystemEventHandler.GetInstance().LogWriters.Add(webservice);
            }
            catch (Exception ex)
            {
                // Console output may itself fail, so that failure is swallowed too.
                try { Console.WriteLine(ex.ToString()); } catch { }
            }
        }

        /// <summary>
        /// Prints the current limits in yellow and then restores the previous console colour; the
        /// max variables are reused for the min readout.
        /// </summary>
        static void ShowThreadPoolInforamtion()
        {
            int maxThreadsWorker = 0, maxThreadsIO = 0;
            var old = Console.ForegroundColor;
            Console.ForegroundColor = ConsoleColor.Yellow;
            ThreadPool.GetMaxThreads(out maxThreadsWorker, out maxThreadsIO);
            Console.WriteLine("Max thread : work = {0}, completion IO = {1}", maxThreadsWorker, maxThreadsIO);
            ThreadPool.GetMinThreads(out maxThreadsWorker, out maxThreadsIO);
            Console.WriteLine("Min thread : work = {0}, completion IO = {1}", maxThreadsWorker, maxThreadsIO);
            Console.ForegroundColor = old;
        }
    }
}
