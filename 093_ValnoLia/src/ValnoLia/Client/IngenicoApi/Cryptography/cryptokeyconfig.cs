/*
 * Process-wide holder for a key store. Instance lazily creates a base object under a lock, using a
 * double check. The setter stores a value only while none exists yet, so a subclass that overrides
 * GetKey and SaveKey must be assigned before the first read. The base GetKey returns an empty
 * string and SaveKey does nothing.
 */
namespace ValnoLia.Client.IngenicoApi.Cryptography
{
    public class CryptoKeyConfig
    {
        private static readonly object _syncObj = new object();
        private static CryptoKeyConfig _instance;
        public static CryptoKeyConfig Instance
        {
            get
            {
                if (_instance != null)
                    return _instance;
                lock (_syncObj)
                {
                    if (_instance == null)
                        _instance = new CryptoKeyConfig();
                    return _instance;
                }
            }
            set
            {
                lock (_syncObj)
                {
                    // Assigning after an instance already exists is silently ignored.
                    if (_instance == null)
                        _instance = value;
                }
            }
        }

        public virtual string GetKey()
        {
            return "";
        }

        public virtual void SaveKey(string key)
        {
        }

    }
}
