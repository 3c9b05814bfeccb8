using System;

namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// Option bits of one symbology (the m_flags of the symbology structs), one bit each, so
    /// SymFlagNameFromFlag can name every single flag; SYMBOLOGY_GS1X_ENABLE_MASK is the OR of the
    /// three GS1 DataBar enables and does not hold SYMBOLOGY_ENABLE.
    /// </summary>
    [Flags]
    public enum SymFlags
    {
        SYMBOLOGY_ENABLE                        = 0x00000001,
        SYMBOLOGY_CHECK_ENABLE                  = 0x00000002,
        SYMBOLOGY_CHECK_TRANSMIT                = 0x00000004,
        SYMBOLOGY_START_STOP_XMIT               = 0x00000008,
        SYMBOLOGY_ENABLE_APPEND_MODE            = 0x00000010,
        SYMBOLOGY_ENABLE_FULLASCII              = 0x00000020,
        SYMBOLOGY_NUM_SYS_TRANSMIT              = 0x00000040,
        SYMBOLOGY_2_DIGIT_ADDENDA               = 0x00000080,
        SYMBOLOGY_5_DIGIT_ADDENDA               = 0x00000100,
        SYMBOLOGY_ADDENDA_REQUIRED              = 0x00000200,
        SYMBOLOGY_ADDENDA_SEPARATOR             = 0x00000400,
        SYMBOLOGY_EXPANDED_UPCE                 = 0x00000800,
        SYMBOLOGY_UPCE1_ENABLE                  = 0x00001000,
        SYMBOLOGY_COMPOSITE_UPC                 = 0x00002000,
        SYMBOLOGY_AZTEC_RUNE                    = 0x00004000,
        SYMBOLOGY_AUSTRALIAN_BAR_WIDTH          = 0x00008000,
        SYMBOLOGY_AUS_CUST_FIELD_NUM            = 0x00010000,
        SYMBOLOGY_AUS_CUST_FIELD_ALPHA          = 0x00020000,
        SYMBOLOGY_GS1_EXPANDED_ENABLE           = 0x00040000,
        SYMBOLOGY_GS1_LIMITED_ENABLE            = 0x00080000,
        SYMBOLOGY_GS1_OMNIDIRECTIONAL_ENABLE    = 0x00100000,
        SYMBOLOGY_GS1X_ENABLE_MASK              = SYMBOLOGY_GS1_EXPANDED_ENABLE | SYMBOLOGY_GS1_LIMITED_ENABLE | SYMBOLOGY_GS1_OMNIDIRECTIONAL_ENABLE,
        SYMBOLOGY_TELEPEN_OLD_STYLE             = 0x00200000,
        SYMBOLOGY_POSICODE_LIMITED_1            = 0x00400000,
        SYMBOLOGY_POSICODE_LIMITED_2            = 0x00800000,
        SYMBOLOGY_CODABAR_CONCATENATE           = 0x01000000
    }
}
