/*
 * Keeps a WCF service host open until Close is called, and closes it on a worker thread. Launch
 * builds and opens the host on the caller's thread, so errors from opening reach the caller. It
 * then sets running and starts a thread that polls the flag every SleepTime milliseconds. Close
 * only clears the flag; the worker notices within about 100 ms and closes the host itself.
 */
using System;
using System.ServiceModel;
using System.Threading;

namespace RALDATIA.Wcf
{
    /// <summary>
    /// Work within separeted thread
    /// http://msdn.microsoft.com/ru-ru/library/77208d69(v=vs.90).aspx    
    /// </summary>
    public class ThreadedSvcHost
    {
        private const int SleepTime = 100;

        public Uri Url { get; set; }
        private Thread thread;
        private ServiceHost host;
        private Boolean running = false;

        public ThreadedSvcHost(Uri url)
        {
            Url = url;
        }

        private void ThreadMethod()
        {
            try
            {
                while (running)
                {
                    Thread.Sleep(SleepTime);
                }

                host.Close();
                host = null;
            }
            catch (Exception)
            {
                if (host != null)
                {
                    host.Close();
                    host = null;
                }
            }
        }

        public void Close()
        {
            lock (this)
            {
                running = false;                
            }
        }

        public void Launch<TI, TS>(Uri url)
        {
            Url = url;

            host = new ServiceHost(typeof(TS));
            host.AddServiceEndpoint(typeof(TI), BindingFactory.CreateDefBinding(Url), Url);

            host.Open();
            running = true;

            // A new Thread is a foreground thread by default, so the process stays alive until
            // Close lets the loop end.
            thread = new Thread(this.ThreadMethod);
            thread.Start();
        }

        public void Launch(Type ti, Type ts, Uri url)
        {
            Url = url;

            host = new ServiceHost(ts);
            host.AddServiceEndpoint(ti, BindingFactory.CreateDefBinding(Url), Url);

            host.Open();
            running = true;

            thread = new Thread(this.ThreadMethod);
            thread.Start();
        }
    }
}
