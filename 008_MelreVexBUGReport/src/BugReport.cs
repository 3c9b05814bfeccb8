/*
 * A process-wide exception reporting hub. SystemEventHandler is a lazily created singleton that
 * owns a list of processors and a list of log writers. DoProcess hands an object to the
 * processors, and a processor such as ExceptionProcessor later passes the data to the writers
 * through GetInstance().LogWriters. The nested static Config class holds identification strings
 * and custom parameters that the writers read at send time. Set Config and register writers and
 * processors before calling DoProcess, because the lists are read during processing.
 */
using System;
using System.Collections;

namespace MelreVex.BUGReport
{
    /// <summary>
    /// Custom handlers return these values. ExceptionProcessor compares only against Full, so any
    /// other value lets the next handler run and then lets logging go ahead.
    /// </summary>
    public enum ProcessResult : byte
    {
        None = 0,
        Full = 1,
        /// <summary>The names the Wireless handlers return: Handled is Full, Unhandled is None.</summary>
        Handled = Full,
        Unhandled = None
    }
	/// <summary>
	/// System event handler.   
	/// </summary>
	public class SystemEventHandler
	{
        #region member
        private static SystemEventHandler _instance;
        /// <summary>
        /// This is the lock object that GetInstance uses to guard the creation of _instance.
        /// </summary>
        private static object so_instance = new object();

        public sealed class Config
        {
            #region property
            private static string _applicationName;
            public static string ApplicationName
            {
                get
                {
                    return _applicationName;
                }
                set
                {
                    _applicationName = value;
                }
            }
            private static string _productName;
            public static string ProductName
            {
                get
                {
                    return _productName;
                }
                set
                {
                    _productName = value;
                }
            }
            private static string _productVersion;
            public static string ProductVersion
            {
                get
                {
                    return _productVersion;
                }
                set
                {
                    _productVersion = value;
                }
            }
            private static string _ClientID;
            public static string ClientID
            {
                get
                {
                    return _ClientID;
                }
                set
                {
                    _ClientID = value;
                }
            }


            /// <summary>
            /// It reports "demo" until it is set, and is sent under the WirelessUserLogin key by
            /// GetAdditionalInfos.
            /// </summary>
            private static string _activeUserLogin = "demo";
            public static string ActiveUserLogin
            {
                get
                {
                    return _activeUserLogin;
                }
                set
                {
                    _activeUserLogin = value;
                }
            }
            #endregion
            
            /// <summary>
            /// The custom parameters are static and shared by all callers, and keys are compared by
            /// string equality.
            /// </summary>
            private static Hashtable _customs = new Hashtable();
            #region custom church

            /// <summary>
            /// Setting an existing name overwrites its value. A null name throws
            /// ArgumentNullException, because Hashtable rejects null keys.
            /// </summary>
            public static void SetCustomParameter(string parameterName, string parameterValue)
            {
                _customs[parameterName] = parameterValue;
            }
            /// <summary>
            /// A new table is built on every call, so the environment values reflect the moment of
            /// the call. Custom entries are copied last, so a custom parameter named like a
            /// built-in key, for example "OS User", replaces the built-in value.
            /// </summary>
            public static IDictionary GetAdditionalInfos()
            {
                Hashtable ht = new Hashtable();
                 ht[LogWriterHelper.WirelessUserLogin] = ActiveUserLogin;
                ht[LogWriterHelper.MachineName]= Environment.MachineName;
                ht[LogWriterHelper.OSVersion]= Environment.OSVersion.ToString();
                ht[LogWriterHelper.OSUser]= Environment.UserName;
                // The working set is the process's physical memory in bytes, written as a decimal
                // string.
                ht[LogWriterHelper.ProcessWorkSet]= Environment.WorkingSet.ToString();
                ht[LogWriterHelper.CurrentDirectory]= Environment.CurrentDirectory;
                foreach(DictionaryEntry entry in _customs)
                {
                    ht[entry.Key] = entry.Value;
                }
                return ht;
            }

            #endregion
            /// <summary>
            /// The private constructor means Config is used only through its static members.
            /// </summary>
            private Config()
            {
            }
        }
        private LogWriterList _logWriters;
        private ProcessorList _processors;
        private SystemEventHandler()
        {
            _logWriters = new LogWriterList();
            _processors = new ProcessorList();
        }

        public LogWriterList LogWriters
        {
            get
            {
                return _logWriters;
            }
        }
        public ProcessorList Processors
        {
            get
            {
                return _processors;
            }
        }
        #endregion

        /// <summary>
        /// The lock is taken on every call. The first call creates the instance, and every later
        /// call returns that same object.
        /// </summary>
        public static SystemEventHandler GetInstance()
        {
            lock (so_instance)
            {
                if (_instance != null)
                {
                    return _instance;
                }
                _instance = new SystemEventHandler();
                return _instance;
            }
        }
        
        /// <summary>
        /// Every registered processor receives the object in the order it was added. Each one
        /// decides through its own check whether to act on it, and its return value is ignored. The
        /// method returns true in every case, including when no processors are registered.
        /// </summary>
        public bool DoProcess(object processingObject)
        {
            foreach(IProcessor processor in Processors)
            {
                processor.Processing(processingObject);
            }
            return true;
        }
	}
}
