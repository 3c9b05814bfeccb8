/*
 * Serializable name/value option with an optional note, and the constants give known option names.
 */
using System;

namespace MelreVex.Wireless.Contract.Security.Messages
{
    [System.Serializable]
    public class SystemOptionItem
    {
        /// <summary>
        /// Known option names that can be used as Name values.
        /// </summary>
        public const string ClientGeneralInvokeTimeOut = "Client.GeneralInvokeTimeOut";
        public const string ClientTryChangeServerWhenTimeOutHaveHappened = "Client.TryChangeServerWhenTimeOutHaveHappened";
        public const string ClientPing = "Client.Ping";

        public string Name;
        public string Value;
        public string Note;

        public SystemOptionItem()
        {
            Name = null;
            Value = null;
            Note = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so Note stays null.
        /// </summary>
        public SystemOptionItem(string name, string value) : this()
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Chains through the two-argument constructor to set the name and value, then sets the
        /// note.
        /// </summary>
        public SystemOptionItem(string name, string value, string note) : this(name, value)
        {
            this.Note = note;

        }

    }
}
