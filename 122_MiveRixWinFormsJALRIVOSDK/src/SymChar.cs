namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// Values are the imager's code identifier characters (DecodeData.symLetter casts the received
    /// byte to this type). Several symbologies share one character: GS1 DataBar comes as
    /// SYMCH_COMPOSITE, ISBT 128 as SYMCH_CODE128 and Industrial 2 of 5 as SYMCH_IATA25; the AIM
    /// identifier or the modifier tells them apart.
    /// </summary>
    public enum SymChar
    {
        SYMCH_AZTEC         = 'z',
        SYMCH_CODABAR       = 'a',
        SYMCH_CODE11        = 'h',
        SYMCH_CODE128       = 'j',
        SYMCH_CODE39        = 'b',
        SYMCH_CODE49        = 'l',
        SYMCH_CODE93        = 'i',
        SYMCH_COMPOSITE     = 'y',
        SYMCH_DATAMATRIX    = 'w',
        SYMCH_EAN8          = 'D',
        SYMCH_EAN13         = 'd',
        SYMCH_INT25         = 'e',
        SYMCH_MAXICODE      = 'x',
        SYMCH_MICROPDF      = 'R',
        SYMCH_OCR           = 'O',
        SYMCH_PDF417        = 'r',
        SYMCH_POSTNET       = 'P',
        SYMCH_QR            = 's',
        SYMCH_UPCA          = 'c',
        SYMCH_UPCE          = 'E',
        SYMCH_BPO           = 'B',
        SYMCH_CANPOST       = 'C',
        SYMCH_AUSPOST       = 'A',
        SYMCH_IATA25        = 'f',
        SYMCH_CODABLOCK     = 'q',
        SYMCH_JAPOST        = 'J',
        SYMCH_PLANET        = 'L',
        SYMCH_DUTCHPOST     = 'K',
        SYMCH_MSI           = 'g',
        SYMCH_TLC39         = 'T',
        SYMCH_TRIOPTIC      = '=',
        SYMCH_CODE32        = '<',
        SYMCH_MATRIX25      = 'm',
        SYMCH_PLESSEY       = 'n',
        SYMCH_CHINAPOST     = 'Q',
        SYMCH_KORPOST       = '?',
        SYMCH_TELEPEN       = 't',
        SYMCH_CODE16K       = 'o',
        SYMCH_POSICODE      = 'W',
        SYMCH_GS1_128       = 'I',
        SYMCH_CODE4CB       = 'M',
        SYMCH_UPUIDTAG      = 'N'
    }
}
