/*
 * Defines a receipt text block with a lazily created position header, the flag enums for when and
 * where a block applies, and the left and top header offsets.
 */
using cfg.core;
using System;

namespace wireless.configuration
{
    public class ReceiptDesclaminer
    {
        private HeaderInfo _headerInfo;
        public HeaderInfo Header
        {
            get
            {
                // Creates the header on first read, so Header never returns null.
                if (this._headerInfo == null) { this._headerInfo = new HeaderInfo(); }
                return this._headerInfo;
            }
        }
        public string CaptionText = string.Empty;
        /// <summary>
        /// These strings match the member names None and Never in the enums below, which allows
        /// them to be read as names of those members.
        /// </summary>
        public string WhenUsing = "None";
        public string WhereUsing = "Never";
    }

    /// <summary>
    /// Both is 3, that is Small (1) combined with Full (2); AlwaysPrint is a second name for the
    /// same value.
    /// </summary>
    [Flags]
    public enum WhenUsingType
    {
        None = 0,
        Small = 1,
        Full = 2,
        Both = 3,
        /// <summary>Printed on every receipt, small and full.</summary>
        AlwaysPrint = Both
    }

    [Flags]
    public enum WhereUsingType
    {
        Never = 0,
        Activation = 1,
        /// <summary>
        /// 255 sets all eight low bits, so a test for the Activation bit (1) is true when the value
        /// is Always.
        /// </summary>
        Always = 255,
        /// <summary>Used for every customer, the same as Always.</summary>
        AlwaysUseAuthorizedCustomer = Always
    }

    public class HeaderInfo
    {
        public int Left = 0;
        public int Top = 0;
    }
}
