namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// Symbology identifiers, consecutive from 0 (SupportedSymbologies tries the IDs 0 to 46 as
    /// integers); NUM_SYMBOLOGIES counts them and SYM_ALL addresses every symbology at once in the
    /// symbology config calls.
    /// </summary>
    public enum SymID
    {
        SYM_AZTEC           = 0,
        SYM_CODABAR         = 1,
        SYM_CODE11          = 2,
        SYM_CODE128         = 3,
        SYM_CODE39          = 4,
        SYM_CODE49          = 5,
        SYM_CODE93          = 6,
        SYM_COMPOSITE       = 7,
        SYM_DATAMATRIX      = 8,
        SYM_EAN8            = 9,
        SYM_EAN13           = 10,
        SYM_INT25           = 11,
        SYM_MAXICODE        = 12,
        SYM_MICROPDF        = 13,
        SYM_OCR             = 14,
        SYM_PDF417          = 15,
        SYM_POSTNET         = 16,
        SYM_QR              = 17,
        SYM_GS1_DATABAR     = 18,
        SYM_UPCA            = 19,
        SYM_UPCE0           = 20,
        SYM_UPCE1           = 21,
        SYM_ISBT            = 22,
        SYM_BPO             = 23,
        SYM_CANPOST         = 24,
        SYM_AUSPOST         = 25,
        SYM_IATA25          = 26,
        SYM_CODABLOCK       = 27,
        SYM_JAPOST          = 28,
        SYM_PLANET          = 29,
        SYM_DUTCHPOST       = 30,
        SYM_MSI             = 31,
        SYM_TLCODE39        = 32,
        SYM_TRIOPTIC        = 33,
        SYM_CODE32          = 34,
        SYM_STRT25          = 35,
        SYM_MATRIX25        = 36,
        SYM_PLESSEY         = 37,
        SYM_CHINAPOST       = 38,
        SYM_KORPOST         = 39,
        SYM_TELEPEN         = 40,
        SYM_CODE16K         = 41,
        SYM_POSICODE        = 42,
        SYM_GS1_128         = 43,
        SYM_CODE4CB         = 44,
        SYM_UPUIDTAG        = 45,
        NUM_SYMBOLOGIES     = 46,
        SYM_ALL             = 100
    }
}
