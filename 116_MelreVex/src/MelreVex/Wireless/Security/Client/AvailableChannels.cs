/*
 * Holds channel descriptors in a synchronized hashtable keyed by reference name, where keys are
 * compared without regard to case. Global builds one process-wide instance lazily: it reads the
 * wireless.exchange configuration section and copies in each descriptor the section lists. The
 * section handler builds its own instance through the internal constructor and fills it with Add.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;

namespace MelreVex.Wireless.Security.Client
{
    public class AvailableChannels: IEnumerable
    {
        private Hashtable _store;

        internal AvailableChannels()
        {
            _store = Hashtable.Synchronized(new Hashtable(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer()));
        }

        private static AvailableChannels _global = null;
        private static object so_global = new object();
        public static AvailableChannels Global
        {
            get
            {
                if (_global == null)
                {
                    lock (so_global)
                    {
                        // Second check under the lock. The instance is configured in a local
                        // variable and assigned to _global only after Configure has run.
                        if (_global == null)
                        {
                            AvailableChannels channels = new AvailableChannels();
                            channels.Configure();
                            _global = channels;
                        }
                    }
                }

                return _global;
            }
        }

        /// <summary>
        /// Copies every descriptor from the configured section into this store. A missing section
        /// leaves the store empty. Any exception is traced and swallowed, so Global still returns
        /// an instance, possibly an empty one.
        /// </summary>
        private void Configure()
        {
            try
            {
                WirelessExchangeSectionHandler sectionHandler = ConfigurationSettings.GetConfig(WirelessExchangeSectionHandler.key_SectionName) as WirelessExchangeSectionHandler;

                if (sectionHandler != null)
                {
                    foreach (ChannelDescriptor channelDescriptor in sectionHandler.AvailableRemotingChannels)
                        Add(channelDescriptor);
                }

                Trace.WriteLine(string.Format("Available channels : {0}", _store.Count));
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        public ChannelDescriptor this[string reference]
        {
            get
            {
                // Returns null when no descriptor has that reference. Lookup ignores case, so
                // "Tcp" and "tcp" find the same entry.
                return _store[reference] as ChannelDescriptor;
            }
        }

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Enumerates a copy of the values taken at call time, so adding entries during
            // enumeration does not affect the running loop.
            return (new ArrayList(_store.Values)).GetEnumerator();
        }

        #endregion
        internal void Add(ChannelDescriptor channelDescriptor)
        {
            // Indexer assignment replaces an existing entry with the same case-insensitive name,
            // so a later duplicate wins.
            _store[channelDescriptor.RefName] = channelDescriptor;
        }
    }
}
