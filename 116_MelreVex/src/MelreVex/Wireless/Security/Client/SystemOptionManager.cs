/*
 * Applies configuration options sent by the server to the static RealChannel settings. Each option
 * name is looked up, without regard to case, in a handler table filled once by the static
 * constructor. The matching handler parses the value and writes it to the channel settings.
 */
using System;
using System.Collections;
using MelreVex.Wireless.Contract.Security.Messages;

namespace MelreVex.Wireless.Security.Client
{
    public class SystemOptionManager
    {
        private static Hashtable _handlers;

        private SystemOptionManager()
        { }

        static SystemOptionManager()
        {
            // The table is wrapped for synchronized access and compares keys without regard to
            // case. For example, "client.ping" finds the "Client.Ping" handler.
            _handlers = Hashtable.Synchronized(new Hashtable(new CaseInsensitiveHashCodeProvider(),
                                                             new CaseInsensitiveComparer()));
            _handlers["Client.GeneralInvokeTimeOut"] = new SystemOptionHandler(ApplyTimeoutSettings);
            _handlers["Client.TryChangeServerWhenTimeOutHaveHappened"] = new SystemOptionHandler(ApplyIsChangeServerWhenTimeoutHaveHappened);
            _handlers["Client.Ping"] = new SystemOptionHandler(ApplyPingSettings);
        }

        public static void Apply(SystemOptionItem[] optionItems)
        {
            try
            {
                if ((optionItems == null) || optionItems.Length == 0)
                {
                    return;
                }
                // Null items and names with no handler are skipped. An exception thrown by a
                // handler is swallowed by the outer catch and stops the remaining items from being
                // applied.
                foreach (SystemOptionItem optionItem in optionItems)
                {
                    if (optionItem == null)
                    {
                        continue;
                    }
                    SystemOptionHandler handler = _handlers[optionItem.Name] as SystemOptionHandler;
                    if (handler != null)
                    {
                        handler(optionItem.Value);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns 0 for null or unparsable text, so callers treat 0 as "leave the setting
        /// unchanged". For example, "abc" gives 0, while "30" gives 30.
        /// </summary>
        public static int SafeParseInt32(string value)
        {
            try
            {
                return Int32.Parse(value);
            } catch
            { }
            return 0;
        }

        #region Handlers
        private static void ApplyPingSettings(string value)
        {
            int numValue = SafeParseInt32(value);
            if (numValue != 0)
                RealChannel.SetValuePing(numValue);
        }

        private static void ApplyTimeoutSettings(string value)
        {
            // The value is parsed twice, once to test for zero and once to pass it on. Both parses
            // give the same result.
            if (SafeParseInt32(value) != 0)
                RealChannel.SetValueInvocationTimeout(
                SafeParseInt32(value));    
        }

        private static void ApplyIsChangeServerWhenTimeoutHaveHappened(string value)
        {
            // Defaults to true when the text does not parse. For example, "False" disables server
            // switching, while "no" leaves it enabled.
            bool changeServer = true;	            
            try            
            {                
                changeServer = Boolean.Parse(value);			
            } catch {}
            RealChannel.IsChangeServerWhenTimeoutHaveHappened = changeServer;
        }
        #endregion
    }
}
