/*
 * Holds a managed, per-symbology copy of the imager's decoder settings and moves it to and from
 * one fixed-layout interop struct that the native decoder calls read and write. Each symbology has
 * one long-lived object, made in the constructor and handed out by reference through the
 * properties or SymbolFromId, so callers edit settings in place. ReadConfig pushes those objects
 * into m_symStruct, asks the decoder to fill the struct for all symbologies, and on success pulls
 * every field back. WriteConfig pushes the same way and then sends the struct down in one call.
 * Static helpers need no instance: they map symbology IDs, decode results and single flags to
 * display names, give fixed default flag sets, and list the IDs that the imager's decoder type
 * allows.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// Container class providing access to all symbology properties accessible through 
    /// the SDK.  To behave similarly to the C structure, this class, and any associated
    /// structures, are of fixed size.
    /// </summary>
    public class SymbologyConfig : ImagerUtils
    {
        /// <summary>
        /// This member is filled in with the last settings read for a symbol set.
        /// </summary>
        internal SymbologyConfigStruct m_symStruct;

        /// <summary>
        /// ReadConfig clears this before every read, and ReadConfigPrivate sets it only after a
        /// successful read and full pull-back. While it is true, ReadConfigPrivate does no push, no
        /// decoder call and no pull. A read that fails or throws leaves it false.
        /// </summary>
        private bool m_bReadConfig;             //  Local convenience variable to bypass reread when 
        /// <summary>
        /// Each of these 45 objects is created once in the constructor and never replaced in this
        /// class, so the references handed out by the properties and SymbolFromId stay valid for
        /// the life of the instance. Edits made through them are what the next push copies into
        /// m_symStruct. FlagsRange carries mask, flags and a minimum and maximum length, and
        /// FlagsOnly carries only mask and flags.
        /// </summary>
        private FlagsRange codabar;             //  visiting multiple tabs after ConfigDecode() call
        private FlagsRange code11;              //
        private FlagsRange code128;             //  These private members are used to separate the public
        private FlagsRange code39;              //  class properties from the internal structure they represent.
        private FlagsRange code49;              //  This motitation is multiple - the structure is not compatible
        private FlagsRange code93;              //  with C# internal memory management.  There are also messy
        private FlagsRange composite;           //  subfiled memebers that need to be reconfigured for the UI.
        /// <summary>
        /// FlagsOnly fields have no length limits. Their struct counterparts are SymFlagsOnlyStruct
        /// fields, and the overload of CopyToStruct or CopyFromStruct that runs is chosen by that
        /// type.
        /// </summary>
        private FlagsOnly ean8;                 //  For reference only, and to prevent the need to recopy these
        private FlagsOnly ean13;                //  structures between the user interface and the interop configuration
        private FlagsRange iata25;              //  layers - they are kept local no the property dialog.  The definition
        private FlagsRange int2of5;             //  of a string size of the structure throws the memory boundary checker
        private FlagsOnly isbt;                 //  even though the size is otherwise fixed at compile time.
        private FlagsRange msi;                 //
        private FlagsOnly upcA;                 //
        private FlagsOnly upcE;                 //
        private FlagsOnly australiaPost;        //
        private FlagsOnly britishPost;          //
        private FlagsOnly canadaPost;           //
        private FlagsOnly dutchPost;            //
        private FlagsOnly japanPost;            //
        private FlagsOnly usPlanet;             //
        private FlagsOnly usPostNet;            //
        /// <summary>
        /// SupportedSymbologies lists 2D symbologies such as this one only for DT_1D_AND_2D_CODES.
        /// The object itself still exists and is pushed and pulled with all the others whatever the
        /// decoder type.
        /// </summary>
        private FlagsRange aztec;               //
        private FlagsRange codablock;           //
        private FlagsRange dataMatrix;          //
        private FlagsRange maxicode;            //
        private FlagsRange microPDF;            //
        private FlagsRange pdf417;              //
        private FlagsRange qr;                  //
        private FlagsRange gs1;                 //
        private FlagsOnly tlcode39;             //
        /// <summary>
        /// This is the only symbology kept as SymCodeOCR. Besides its numeric settings it holds
        /// template, group and check-character strings, which are converted to and from byte arrays
        /// when copied.
        /// </summary>
        private SymCodeOCR ocr;                 //
        private FlagsRange matrix25;            //
        private FlagsRange koreaPost;           //
        private FlagsOnly triopticCode;         //
        private FlagsOnly code32;               //
        private FlagsRange code2of5;            //
        private FlagsRange plesseyCode;         //
        private FlagsRange chinaPost;           //
        private FlagsRange telepen;             //
        private FlagsRange code16k;             //
        private FlagsRange posiCode;            //
        private FlagsOnly gs1_128;              //
        private FlagsOnly upuIdTag;             //
        private FlagsOnly code4CB;              //

        /// <summary>
        /// Simple constructor call - just initializes private memebers.
        /// </summary>
        public SymbologyConfig()
        {
            // m_symStruct is built before any symbology object and is filled from those objects
            // only when ReadConfig or WriteConfig pushes.
            m_symStruct = new SymbologyConfigStruct(0);
            // Each object is given the SymID it stands for. SymbolFromId returns these same fields
            // by SymID, so the pairing chosen here should stay consistent with its cases.
            codabar = new FlagsRange(SymID.SYM_CODABAR);
            code11 = new FlagsRange(SymID.SYM_CODE11);
            code128 = new FlagsRange(SymID.SYM_CODE128);
            code39 = new FlagsRange(SymID.SYM_CODE39);
            code49 = new FlagsRange(SymID.SYM_CODE49);
            code93 = new FlagsRange(SymID.SYM_CODE93);
            composite = new FlagsRange(SymID.SYM_COMPOSITE);
            ean8 = new FlagsOnly(SymID.SYM_EAN8);
            ean13 = new FlagsOnly(SymID.SYM_EAN13);
            iata25 = new FlagsRange(SymID.SYM_IATA25);
            int2of5 = new FlagsRange(SymID.SYM_INT25);
            isbt = new FlagsOnly(SymID.SYM_ISBT);
            msi = new FlagsRange(SymID.SYM_MSI);
            upcA = new FlagsOnly(SymID.SYM_UPCA);
            // upcE is given SYM_UPCE0, yet SymbolFromId returns this same object for SYM_UPCE1 as
            // well, so both IDs share one set of settings in this class.
            upcE = new FlagsOnly(SymID.SYM_UPCE0);
            australiaPost = new FlagsOnly(SymID.SYM_AUSPOST);
            britishPost = new FlagsOnly(SymID.SYM_BPO);
            canadaPost = new FlagsOnly(SymID.SYM_CANPOST);
            dutchPost = new FlagsOnly(SymID.SYM_DUTCHPOST);
            japanPost = new FlagsOnly(SymID.SYM_JAPOST);
            usPlanet = new FlagsOnly(SymID.SYM_PLANET);
            usPostNet = new FlagsOnly(SymID.SYM_POSTNET);
            aztec = new FlagsRange(SymID.SYM_AZTEC);
            codablock = new FlagsRange(SymID.SYM_CODABLOCK);
            dataMatrix = new FlagsRange(SymID.SYM_DATAMATRIX);
            maxicode = new FlagsRange(SymID.SYM_MAXICODE);
            microPDF = new FlagsRange(SymID.SYM_MICROPDF);
            pdf417 = new FlagsRange(SymID.SYM_PDF417);
            qr = new FlagsRange(SymID.SYM_QR);
            // gs1 is the GS1 DataBar object. The push and pull lists pair it with the struct field
            // gs1DataBar, and the property that exposes it is GS1DataBlock.
            gs1 = new FlagsRange(SymID.SYM_GS1_DATABAR);
            tlcode39 = new FlagsOnly(SymID.SYM_TLCODE39);
            // The OCR object is built without a SymID, unlike every other symbology object here.
            ocr = new SymCodeOCR();
            matrix25 = new FlagsRange(SymID.SYM_MATRIX25);
            // Korea Post and China Post are FlagsRange objects and so carry length limits, while
            // the other postal symbologies carry flags only.
            koreaPost = new FlagsRange(SymID.SYM_KORPOST);
            triopticCode = new FlagsOnly(SymID.SYM_TRIOPTIC);
            code32 = new FlagsOnly(SymID.SYM_CODE32);
            // code2of5 stands for SYM_STRT25, which SymbologyNameFromSymID labels Straight 2 of 5
            // Industrial.
            code2of5 = new FlagsRange(SymID.SYM_STRT25);
            plesseyCode = new FlagsRange(SymID.SYM_PLESSEY);
            chinaPost = new FlagsRange(SymID.SYM_CHINAPOST);
            telepen = new FlagsRange(SymID.SYM_TELEPEN);
            code16k = new FlagsRange(SymID.SYM_CODE16K);
            posiCode = new FlagsRange(SymID.SYM_POSICODE);
            gs1_128 = new FlagsOnly(SymID.SYM_GS1_128);
            upuIdTag = new FlagsOnly(SymID.SYM_UPUIDTAG);
            // After this line every symbology field is non-null. The CopyToStruct and
            // CopyFromStruct overloads rely on that, since they read and write members of the
            // passed object without testing it for null.
            code4CB = new FlagsOnly(SymID.SYM_CODE4CB);
        }

        /// <summary>
        /// This function translates from the C ENUM to a string for the user interface []
        /// </summary>
        /// <param name="symId"></param>
        /// <returns></returns>
        public static string SymbologyNameFromSymID(SymID symId)
        {
            // Stays null for any SymID without a case below, for example SYM_ALL or a number cast
            // to SymID that matches no member, so callers must handle a null label.
            string symbologyName = null;

            switch (symId)
            {
                case SymID.SYM_AZTEC:
                    symbologyName = "Aztec Code";
                    break;
                case SymID.SYM_CODABAR:
                    symbologyName = "Codabar";
                    break;
                case SymID.SYM_CODE11:
                    symbologyName = "Code 11";
                    break;
                case SymID.SYM_CODE128:
                    symbologyName = "Code 128";
                    break;
                // ISBT has its own SymID here, while SymbologyNameFromSymInfo reaches the same
                // label only through the Code 128 symbology character with modifier '4'.
                case SymID.SYM_ISBT:
                    symbologyName = "ISBT 128";
                    break;
                case SymID.SYM_CODE39:
                    symbologyName = "Code 39";
                    break;
                case SymID.SYM_CODE49:
                    symbologyName = "Code 49";
                    break;
                case SymID.SYM_CODE93:
                    symbologyName = "Code 93";
                    break;
                case SymID.SYM_COMPOSITE:
                    symbologyName = "GS1 Composite";
                    break;
                case SymID.SYM_GS1_DATABAR:
                    symbologyName = "GS1 DataBar";
                    break;
                case SymID.SYM_DATAMATRIX:
                    symbologyName = "Data Matrix";
                    break;
                case SymID.SYM_EAN13:
                    symbologyName = "EAN-13";
                    break;
                case SymID.SYM_EAN8:
                    symbologyName = "EAN-8";
                    break;
                case SymID.SYM_INT25:
                    symbologyName = "Interleaved 2 of 5";
                    break;
                case SymID.SYM_MAXICODE:
                    symbologyName = "MaxiCode";
                    break;
                case SymID.SYM_MICROPDF:
                    symbologyName = "MicroPDF417";
                    break;
                case SymID.SYM_PDF417:
                    symbologyName = "PDF417";
                    break;
                case SymID.SYM_POSTNET:
                    symbologyName = "Postnet";
                    break;
                // One SymID covers all three OCR fonts here; SymbologyNameFromSymInfo separates
                // them by the modifier character.
                case SymID.SYM_OCR:
                    symbologyName = "OCR-A, OCR-B,US Money";
                    break;
                case SymID.SYM_QR:       
                    symbologyName = "QR Code and Micro QR Code";                 
                    break;
                case SymID.SYM_UPCA:
                    symbologyName = "UPC-A";
                    break;
                case SymID.SYM_GS1_128:
                    symbologyName = "GS1-128 (Coupon Code)";
                    break;
                // SYM_UPCE0 is labelled plain UPC-E and SYM_UPCE1 gets its own label, although
                // SymbolFromId returns one shared settings object for both.
                case SymID.SYM_UPCE0:
                    symbologyName = "UPC-E";
                    break;
                case SymID.SYM_UPCE1:
                    symbologyName = "UPC-E1";
                    break;
                case SymID.SYM_BPO:
                    symbologyName = "British Post";
                    break;
                case SymID.SYM_CANPOST:
                    symbologyName = "Canadian Post";
                    break;
                case SymID.SYM_AUSPOST:
                    symbologyName = "Australian Post";
                    break;
                // The two straight 2 of 5 variants have separate IDs here. In
                // SymbologyNameFromSymInfo they share one symbology character and are told apart
                // by the AIM character.
                case SymID.SYM_IATA25:
                    symbologyName = "Straight 2 of 5 IATA";
                    break;
                case SymID.SYM_STRT25:
                    symbologyName = "Straight 2 of 5 Industrial";
                    break;
                case SymID.SYM_CODABLOCK:
                    symbologyName = "Codablock F";
                    break;
                case SymID.SYM_JAPOST:
                    symbologyName = "Japanese Post";
                    break;
                case SymID.SYM_PLANET:
                    symbologyName = "Planet Code";
                    break;
                case SymID.SYM_DUTCHPOST:
                    symbologyName = "KIX (Netherlands) Post";
                    break;
                case SymID.SYM_MSI:
                    symbologyName = "MSI";
                    break;
                case SymID.SYM_TLCODE39:
                    symbologyName = "TCIF Linked Code 39";
                    break;
                case SymID.SYM_MATRIX25:
                    symbologyName = "Matrix 2 of 5";
                    break;
                case SymID.SYM_KORPOST:
                    symbologyName = "Korea Post";
                    break;
                case SymID.SYM_TRIOPTIC:
                    symbologyName = "Trioptic Code";
                    break;
                case SymID.SYM_CODE32:
                    symbologyName = "Code 32 Pharmaceutical";
                    break;
                case SymID.SYM_PLESSEY:
                    symbologyName = "Plessey Code";
                    break;
                case SymID.SYM_CHINAPOST:
                    symbologyName = "China Post";
                    break;
                case SymID.SYM_TELEPEN:
                    symbologyName = "Telepen";
                    break;
                case SymID.SYM_CODE16K:
                    symbologyName = "Code 16K";
                    break;
                case SymID.SYM_POSICODE:
                    symbologyName = "PosiCode";
                    break;
                case SymID.SYM_UPUIDTAG:
                    symbologyName = "ID-tag (UPU 4-State)";
                    break;
                case SymID.SYM_CODE4CB:
                    symbologyName = "USPS 4-State Customer BarCode";
                    break;
            }
            return symbologyName;
        }

        /// <summary>
        /// This function translates from the internal symbol information to a string to the user interface
        /// </summary>
        /// <param name="aimChar"></param>
        /// <param name="symChar"></param>
        /// <param name="symMod"></param>
        /// <returns></returns>
        public static string SymbologyNameFromSymInfo(AimChar aimChar, SymChar symChar, char symMod)
        {
            // The label is chosen by symChar. aimChar is looked at only in the composite and IATA
            // cases, and symMod only in the Code 128, EAN-13, EAN-8 and OCR cases. Any symChar
            // without a case leaves the result null.
            string symbologyName = null;

            switch (symChar)
            {
                case SymChar.SYMCH_AZTEC:
                    symbologyName = "Aztec Code";
                    break;
                case SymChar.SYMCH_CODABAR:
                    symbologyName = "Codabar";
                    break;
                case SymChar.SYMCH_CODE11:
                    symbologyName = "Code 11";
                    break;
                case SymChar.SYMCH_CODE128:
                    // Modifier '4' marks ISBT 128 within the Code 128 character. For example
                    // symMod '4' gives ISBT 128, while '0' or any other character gives Code 128.
                    symbologyName = symMod == '4' ? "ISBT 128" : "Code 128";
                    break;
                case SymChar.SYMCH_CODE39:
                    symbologyName = "Code 39";
                    break;
                case SymChar.SYMCH_CODE49:
                    symbologyName = "Code 49";
                    break;
                case SymChar.SYMCH_CODE93:
                    symbologyName = "Code 93";
                    break;
                case SymChar.SYMCH_COMPOSITE:
                    // GS1 DataBar and composite results share one symbology character. Only
                    // AimChar.AIMID_COMPOSITE gives the composite label; every other AIM character
                    // gives GS1 DataBar. The composite label differs from the one
                    // SymbologyNameFromSymID returns for SYM_COMPOSITE.
                    symbologyName = aimChar == AimChar.AIMID_COMPOSITE ? "EAN-UCC Composite Symbology" : "GS1 DataBar";
                    break;
                case SymChar.SYMCH_DATAMATRIX:
                    symbologyName = "Data Matrix";
                    break;
                case SymChar.SYMCH_EAN13:
                    // Modifier '3' adds the add-on wording. For example symMod '3' gives EAN-13
                    // with Add On and '0' gives EAN-13. The EAN-8 case below follows the same
                    // rule.
                    symbologyName = symMod == '3' ? "EAN-13 with Add On" : "EAN-13";
                    break;
                case SymChar.SYMCH_EAN8:
                    symbologyName = symMod == '3' ? "EAN-8 with Add On" : "EAN-8";
                    break;
                case SymChar.SYMCH_INT25:
                    symbologyName = "Interleaved 2 of 5";
                    break;
                case SymChar.SYMCH_MAXICODE:
                    symbologyName = "MaxiCode";
                    break;
                case SymChar.SYMCH_MICROPDF:
                    symbologyName = "MicroPDF417";
                    break;
                case SymChar.SYMCH_PDF417:
                    symbologyName = "PDF417";
                    break;
                case SymChar.SYMCH_POSTNET:
                    symbologyName = "Postnet";
                    break;
                case SymChar.SYMCH_OCR:
                    // Modifiers '1', '2' and '3' pick OCR-A, OCR-B and the US money font. Any
                    // other modifier falls back to the generic OCR label, so this case never
                    // yields null.
                    switch (symMod)
                    {
                        case '3':
                            symbologyName = "OCR US Money Font";
                            break;
                        case '1':
                            symbologyName = "OCR-A";
                            break;
                        case '2':
                            symbologyName = "OCR-B";
                            break;
                        default:
                            symbologyName = "OCR";
                            break;
                    }
                    break;
                case SymChar.SYMCH_QR:           
                    symbologyName = "QR Code and Micro QR Code";         
                    break;
                case SymChar.SYMCH_UPCA:           
                    symbologyName = "UPC-A";         
                    break;
                case SymChar.SYMCH_GS1_128:
                    symbologyName = "GS1-128 (Coupon Code)";
                    break;
                case SymChar.SYMCH_UPCE:           
                    symbologyName = "UPC-E";         
                    break;
                case SymChar.SYMCH_BPO:           
                    symbologyName = "British Post";         
                    break;
                case SymChar.SYMCH_CANPOST:           
                    symbologyName = "Canadian Post";         
                    break;
                case SymChar.SYMCH_AUSPOST:           
                    symbologyName = "Australian Post";         
                    break;
                case SymChar.SYMCH_IATA25:           
                    // Only AimChar.AIMID_IATA25 yields the IATA label. Any other AIM character
                    // paired with this symbology character is reported as the industrial variant.
                    symbologyName = aimChar == AimChar.AIMID_IATA25 ? "Straight 2 of 5 IATA" : "Straight 2 of 5 Industrial";         
                    break;
                case SymChar.SYMCH_CODABLOCK:           
                    symbologyName = "Codablock F";         
                    break;
                case SymChar.SYMCH_JAPOST:           
                    symbologyName = "Japanese Post";         
                    break;
                case SymChar.SYMCH_PLANET:           
                    symbologyName = "Planet Code";         
                    break;
                case SymChar.SYMCH_DUTCHPOST:           
                    symbologyName = "KIX (Netherlands) Post";         
                    break;
                case SymChar.SYMCH_MSI:           
                    symbologyName = "MSI";         
                    break;
                case SymChar.SYMCH_TLC39:           
                    symbologyName = "TCIF Linked Code 39";         
                    break;
                case SymChar.SYMCH_MATRIX25:           
                    symbologyName = "Matrix 2 of 5";         
                    break;
                case SymChar.SYMCH_KORPOST:           
                    symbologyName = "Korea Post";         
                    break;
                case SymChar.SYMCH_TRIOPTIC:           
                    symbologyName = "Trioptic Code";         
                    break;
                case SymChar.SYMCH_CODE32:           
                    // This label is shorter than the Code 32 text in SymbologyNameFromSymID, and
                    // the USPS 4-state text below differs in letter case from that method's, so
                    // the two methods can show different strings for the same symbology.
                    symbologyName = "Code 32";         
                    break;
                case SymChar.SYMCH_PLESSEY:           
                    symbologyName = "Plessey Code";         
                    break;
                case SymChar.SYMCH_CHINAPOST:           
                    symbologyName = "China Post";         
                    break;
                case SymChar.SYMCH_TELEPEN:           
                    symbologyName = "Telepen";         
                    break;
                case SymChar.SYMCH_CODE16K:           
                    symbologyName = "Code 16K";         
                    break;
                case SymChar.SYMCH_POSICODE:           
                    symbologyName = "PosiCode";         
                    break;
                case SymChar.SYMCH_UPUIDTAG:           
                    symbologyName = "ID-tag (UPU 4-State)";         
                    break;
                case SymChar.SYMCH_CODE4CB:           
                    symbologyName = "USPS 4-State Customer Barcode";         
                    break;
            }
            return symbologyName;
        }

        /// <summary>
        /// Default flags corresponding to a standard 1D SDK configuration.
        /// </summary>
        /// <param name="symId"></param>
        /// <returns></returns>
        public static SymFlags AllSymbolFlags(SymID symId)
        {
            // The result starts as SYMBOLOGY_ENABLE and most cases OR extra bits onto it. An ID
            // with no case, such as SYM_CODE128, gets just the enable bit. For example SYM_CODE11
            // returns SYMBOLOGY_ENABLE | SYMBOLOGY_CHECK_ENABLE.
            SymFlags flags = SymFlags.SYMBOLOGY_ENABLE;

            switch (symId)
            {
                case SymID.SYM_AZTEC:
                    flags |= SymFlags.SYMBOLOGY_AZTEC_RUNE;
                    break;
                case SymID.SYM_CODABAR:
                    // For Codabar the result is the enable bit plus check enable, check transmit,
                    // start/stop transmit and concatenate, five bits in total.
                    flags |= SymFlags.SYMBOLOGY_CHECK_ENABLE |
                             SymFlags.SYMBOLOGY_CHECK_TRANSMIT |
                             SymFlags.SYMBOLOGY_START_STOP_XMIT |
                             SymFlags.SYMBOLOGY_CODABAR_CONCATENATE;
                    break;
                case SymID.SYM_CODE11:
                    flags |= SymFlags.SYMBOLOGY_CHECK_ENABLE;
                    break;
                case SymID.SYM_CODE39:
                    // Code 39 adds append mode and full ASCII translation to the same check and
                    // start/stop bits that Codabar uses, but it does not get concatenate.
                    flags |= SymFlags.SYMBOLOGY_CHECK_ENABLE |
                             SymFlags.SYMBOLOGY_CHECK_TRANSMIT |
                             SymFlags.SYMBOLOGY_START_STOP_XMIT |
                             SymFlags.SYMBOLOGY_ENABLE_APPEND_MODE |
                             SymFlags.SYMBOLOGY_ENABLE_FULLASCII;
                    break;
                case SymID.SYM_COMPOSITE:
                    flags |= SymFlags.SYMBOLOGY_COMPOSITE_UPC;
                    break;
                case SymID.SYM_EAN8:
                // EAN-8 and EAN-13 share one set: check transmit, both addenda sizes, addenda
                // required and the addenda separator, on top of the enable bit.
                case SymID.SYM_EAN13:
                    flags |= SymFlags.SYMBOLOGY_CHECK_TRANSMIT |
                             SymFlags.SYMBOLOGY_2_DIGIT_ADDENDA |
                             SymFlags.SYMBOLOGY_5_DIGIT_ADDENDA |
                             SymFlags.SYMBOLOGY_ADDENDA_REQUIRED |
                             SymFlags.SYMBOLOGY_ADDENDA_SEPARATOR;
                    break;
                case SymID.SYM_INT25:
                    flags |= SymFlags.SYMBOLOGY_CHECK_ENABLE | 
                             SymFlags.SYMBOLOGY_CHECK_TRANSMIT;
                    break;
                case SymID.SYM_OCR:
                    // OCR overwrites the value with no flags at all, so the enable bit it started
                    // with is dropped as well.
                    flags = 0;
                    break;
                case SymID.SYM_POSTNET:
                // POSTNET, PLANET and MSI share one case that adds only check transmit to the
                // enable bit.
                case SymID.SYM_PLANET:
                case SymID.SYM_MSI:
                    flags |= SymFlags.SYMBOLOGY_CHECK_TRANSMIT;
                    break;
                case SymID.SYM_GS1_DATABAR:
                    // GS1 DataBar overwrites instead of ORing, so the result is exactly
                    // SYMBOLOGY_GS1X_ENABLE_MASK. Whether the enable bit is part of that value
                    // depends on the mask's own definition.
                    flags = SymFlags.SYMBOLOGY_GS1X_ENABLE_MASK;
                    break;
                case SymID.SYM_UPCA:
                    flags |= SymFlags.SYMBOLOGY_CHECK_TRANSMIT |
                             SymFlags.SYMBOLOGY_NUM_SYS_TRANSMIT |
                             SymFlags.SYMBOLOGY_2_DIGIT_ADDENDA |
                             SymFlags.SYMBOLOGY_5_DIGIT_ADDENDA |
                             SymFlags.SYMBOLOGY_ADDENDA_REQUIRED |
                             SymFlags.SYMBOLOGY_ADDENDA_SEPARATOR;
                    break;
                // UPC-E0 and UPC-E1 match UPC-A's bits and each add one more: expanded UPC-E for
                // E0, and the UPC-E1 enable for E1.
                case SymID.SYM_UPCE0:
                    flags |= SymFlags.SYMBOLOGY_CHECK_TRANSMIT |
                             SymFlags.SYMBOLOGY_NUM_SYS_TRANSMIT |
                             SymFlags.SYMBOLOGY_2_DIGIT_ADDENDA |
                             SymFlags.SYMBOLOGY_5_DIGIT_ADDENDA |
                             SymFlags.SYMBOLOGY_ADDENDA_REQUIRED |
                             SymFlags.SYMBOLOGY_ADDENDA_SEPARATOR |
                             SymFlags.SYMBOLOGY_EXPANDED_UPCE;
                    break;
                case SymID.SYM_UPCE1:
                    flags |= SymFlags.SYMBOLOGY_CHECK_TRANSMIT |
                             SymFlags.SYMBOLOGY_NUM_SYS_TRANSMIT |
                             SymFlags.SYMBOLOGY_2_DIGIT_ADDENDA |
                             SymFlags.SYMBOLOGY_5_DIGIT_ADDENDA |
                             SymFlags.SYMBOLOGY_ADDENDA_REQUIRED |
                             SymFlags.SYMBOLOGY_ADDENDA_SEPARATOR |
                             SymFlags.SYMBOLOGY_UPCE1_ENABLE;
                    break;
                case SymID.SYM_AUSPOST:
                    // Australian Post gets bar width transmit and both customer field tables,
                    // numeric and alphanumeric.
                    flags |= SymFlags.SYMBOLOGY_AUSTRALIAN_BAR_WIDTH |
                             SymFlags.SYMBOLOGY_AUS_CUST_FIELD_NUM |
                             SymFlags.SYMBOLOGY_AUS_CUST_FIELD_ALPHA;
                    break;
                case SymID.SYM_TELEPEN:
                    flags |= SymFlags.SYMBOLOGY_TELEPEN_OLD_STYLE;
                    break;
                case SymID.SYM_POSICODE:
                    // PosiCode gets both limited variants, A on B and B on A.
                    flags |= SymFlags.SYMBOLOGY_POSICODE_LIMITED_1 |
                             SymFlags.SYMBOLOGY_POSICODE_LIMITED_2; 
                    break;
            }
            // No device state is read here, so the result comes from a fixed table and does not
            // reflect the imager's current settings.
            return flags;
        }

        /// <summary>
        /// Returns an array of supported symbologies based on the available codes. 
        /// </summary>
        /// <returns></returns>
        public static SymID[] SupportedSymbologies()
        {
            // The decoder type is read from a freshly made ImagerCaps, and that single value
            // decides both conditional groups below.
            ImagerCaps capabilities = new ImagerCaps();
            DecoderType decodeType = capabilities.decType;
            // The loop walks the numeric SymID values 0 to 46, so the work array never needs more
            // than 47 slots, and nSym counts how many IDs were kept. Values in that range without
            // a case are skipped, and SymIDs numbered 47 or higher are never considered.
            SymID[] sym = new SymID[47];
            int nSym = 0;

            for (int i = 0; i < 47; i++)
            {
                // Because IDs are visited by number, the result is in numeric SymID order, not in
                // the grouping of the cases below.
                switch ((SymID)i)
                {
                    case SymID.SYM_CODABAR:
                    case SymID.SYM_CODE11:
                    case SymID.SYM_CODE128:
                    case SymID.SYM_CODE39:
                    case SymID.SYM_CODE49:
                    case SymID.SYM_CODE93:
                    case SymID.SYM_EAN8:
                    case SymID.SYM_EAN13:
                    case SymID.SYM_INT25:
                    case SymID.SYM_GS1_DATABAR:
                    case SymID.SYM_UPCA:
                    case SymID.SYM_UPCE0:
                    case SymID.SYM_UPCE1:
                    case SymID.SYM_ISBT:
                    case SymID.SYM_IATA25:
                    case SymID.SYM_MSI:
                    case SymID.SYM_TLCODE39:
                    case SymID.SYM_MATRIX25:
                    case SymID.SYM_KORPOST:
                    case SymID.SYM_TRIOPTIC:
                    case SymID.SYM_CODE32:
                    case SymID.SYM_STRT25:
                    case SymID.SYM_PLESSEY:
                    case SymID.SYM_CHINAPOST:
                    case SymID.SYM_TELEPEN:
                    case SymID.SYM_POSICODE:
                    case SymID.SYM_GS1_128:
                    case SymID.SYM_UPUIDTAG:
                    case SymID.SYM_CODE4CB:

                        //  These are always available
                        //
                        sym[nSym++] = (SymID)i;
                        break;
                    case SymID.SYM_COMPOSITE:
                    case SymID.SYM_MICROPDF:
                    case SymID.SYM_PDF417:
                        // Composite, MicroPDF417 and PDF417 are left out only when the decoder
                        // type has the value zero. Any other decoder type, including
                        // DT_1D_AND_2D_CODES, keeps them.
                        if (decodeType == 0)
                        {
                            break;
                        }
                        sym[nSym++] = (SymID)i;
                        break;
                    case SymID.SYM_AZTEC:
                    case SymID.SYM_DATAMATRIX:
                    case SymID.SYM_MAXICODE:
                    case SymID.SYM_OCR:
                    case SymID.SYM_POSTNET:
                    case SymID.SYM_QR:
                    case SymID.SYM_BPO:
                    case SymID.SYM_CANPOST:
                    case SymID.SYM_AUSPOST:
                    case SymID.SYM_CODABLOCK:
                    case SymID.SYM_JAPOST:
                    case SymID.SYM_PLANET:
                    case SymID.SYM_DUTCHPOST:
                    case SymID.SYM_CODE16K:
                        // This group needs exactly DT_1D_AND_2D_CODES. For example, with a
                        // non-zero decoder type other than that one, the result holds the
                        // always-available group and the three IDs above, but none of these.
                        if (decodeType == DecoderType.DT_1D_AND_2D_CODES)
                        {
                            sym[nSym++] = (SymID)i;
                        }
                        break;
                }
            }
            // The 47-slot work array is trimmed to the nSym IDs actually kept, so callers can use
            // Length directly and never see unused trailing slots.
            SymID[] resultSym = new SymID[nSym];
            Array.Copy(sym, 0, resultSym, 0, nSym);
            return resultSym;
        }

        /// <summary>
        /// This translates from an enumerator to a string to give a friendly name to a flag.
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static string SymFlagNameFromFlag(SymFlags flag)
        {
            // The switch matches the whole value, so a value that equals no single case, such as
            // several bits combined, returns null. Callers that label a flag word need to test and
            // name one bit at a time.
            string flagName = null;

            switch (flag)
            {
                case SymFlags.SYMBOLOGY_ENABLE:
                    flagName = "Symbol Enable";
                    break;
                case SymFlags.SYMBOLOGY_CHECK_ENABLE:
                    flagName = "Check Char/Digit Enable";
                    break;
                case SymFlags.SYMBOLOGY_CHECK_TRANSMIT:
                    flagName = "Check Char/Digit Transmit";
                    break;
                case SymFlags.SYMBOLOGY_START_STOP_XMIT:
                    flagName = "Start/Stop Transmit";
                    break;
                case SymFlags.SYMBOLOGY_ENABLE_APPEND_MODE:
                    flagName = "Append Mode Enable";
                    break;
                case SymFlags.SYMBOLOGY_ENABLE_FULLASCII:
                    flagName = "Full ASCII Translation";
                    break;
                case SymFlags.SYMBOLOGY_NUM_SYS_TRANSMIT:
                    flagName = "Number System Transmit";
                    break;
                case SymFlags.SYMBOLOGY_2_DIGIT_ADDENDA:
                    flagName = "Enable 2 Digit Addenda";
                    break;
                case SymFlags.SYMBOLOGY_5_DIGIT_ADDENDA:
                    flagName = "Enable 5 Digit Addenda";
                    break;
                case SymFlags.SYMBOLOGY_ADDENDA_REQUIRED:
                    flagName = "Addenda Required";
                    break;
                case SymFlags.SYMBOLOGY_ADDENDA_SEPARATOR:
                    flagName = "Include Addenda Separator";
                    break;
                case SymFlags.SYMBOLOGY_EXPANDED_UPCE:
                    flagName = "Expanded UPC-E Enable";
                    break;
                case SymFlags.SYMBOLOGY_UPCE1_ENABLE:
                    flagName = "UPC-E1 Enable";
                    break;
                case SymFlags.SYMBOLOGY_COMPOSITE_UPC:
                    flagName = "UPC-A/EAN-13 Composite Enable";
                    break;
                case SymFlags.SYMBOLOGY_AZTEC_RUNE:
                    flagName = "Aztec Rune Enable";
                    break;
                case SymFlags.SYMBOLOGY_AUSTRALIAN_BAR_WIDTH:
                    flagName = "Bar Width Data Transmit";
                    break;
                case SymFlags.SYMBOLOGY_AUS_CUST_FIELD_NUM:
                    flagName = "Numeric Cust. Field (N-Table)";
                    break;
                case SymFlags.SYMBOLOGY_AUS_CUST_FIELD_ALPHA:
                    flagName = "Alphanumeric Cust. Field (C-Table)";
                    break;
                case SymFlags.SYMBOLOGY_GS1_EXPANDED_ENABLE:
                    flagName = "GS1 DataBar Expanded Enable";
                    break;
                case SymFlags.SYMBOLOGY_GS1_LIMITED_ENABLE:
                    flagName = "GS1 DataBar Limited Enable";
                    break;
                case SymFlags.SYMBOLOGY_GS1_OMNIDIRECTIONAL_ENABLE:
                    flagName = "GS1 DataBar OmniDirectional Enable";
                    break;
                case SymFlags.SYMBOLOGY_TELEPEN_OLD_STYLE:
                    flagName = "Original Telepen (Compressed Numeric)";
                    break;
                case SymFlags.SYMBOLOGY_POSICODE_LIMITED_1:
                    flagName = "A on B Limited";
                    break;
                case SymFlags.SYMBOLOGY_POSICODE_LIMITED_2:
                    flagName = "B on A Limited";
                    break;
                case SymFlags.SYMBOLOGY_CODABAR_CONCATENATE:
                    flagName = "Concatenate Enable";
                    break;
            }
            return flagName;
        }

        /// <summary>
        /// Reads the symbology configuration.  This call pushes all values from the class 
        /// properties to the internal SymbologyConfigStruct, calls the proper method, 
        /// then - on success - pulls all properties back from the C - struct.
        /// </summary>
        public void ReadConfig(SetupType setType)
        {
            // Clearing the flag before the private read makes every public call go to the decoder
            // again instead of reusing the last result.
            m_bReadConfig = false;
            // When no imager connection is counted, the private read returns without doing
            // anything, so the symbology objects keep their current values and no exception is
            // raised.
            ReadConfigPrivate(setType);
        }

        /// <summary>
        /// As in ReadConfig, public properties are pushed to their representative structures
        /// first, then the proper method is called.  There are no 'post' actions required as
        /// the data is already present in the class properties.  This is distant enough from
        /// the actual C structure definition that we can STILL not piggy back using OStoClass()
        /// and ClassToOS().
        /// </summary>
        /// <param name="bWriteToFlash">If true, the settings will be preserved across power cycles.</param>        
        public void WriteConfig(bool bWriteToFlash)
        {
            // All 45 symbology objects are copied into m_symStruct first, since the decoder
            // receives only the struct. An object left out of this list would be written with
            // whatever its struct field last held. Each copy targets a distinct field, so the
            // order of these lines does not matter.
            CopyToStruct(ref m_symStruct.australiaPost, australiaPost);
            CopyToStruct(ref m_symStruct.aztec, aztec);
            CopyToStruct(ref m_symStruct.britishPost, britishPost);
            CopyToStruct(ref m_symStruct.canadaPost, canadaPost);
            CopyToStruct(ref m_symStruct.chinaPost, chinaPost);
            CopyToStruct(ref m_symStruct.codabar, codabar);
            CopyToStruct(ref m_symStruct.codablock, codablock);
            CopyToStruct(ref m_symStruct.code11, code11);
            CopyToStruct(ref m_symStruct.code128, code128);
            CopyToStruct(ref m_symStruct.code16k, code16k);
            CopyToStruct(ref m_symStruct.code2of5, code2of5);
            CopyToStruct(ref m_symStruct.code32, code32);
            CopyToStruct(ref m_symStruct.code39, code39);
            CopyToStruct(ref m_symStruct.code49, code49);
            CopyToStruct(ref m_symStruct.code4CB, code4CB);
            CopyToStruct(ref m_symStruct.code93, code93);
            CopyToStruct(ref m_symStruct.composite, composite);
            CopyToStruct(ref m_symStruct.gs1_128, gs1_128);
            CopyToStruct(ref m_symStruct.dataMatrix, dataMatrix);
            CopyToStruct(ref m_symStruct.dutchPost, dutchPost);
            CopyToStruct(ref m_symStruct.ean13, ean13);
            CopyToStruct(ref m_symStruct.ean8, ean8);
            CopyToStruct(ref m_symStruct.iata25, iata25);
            CopyToStruct(ref m_symStruct.int2of5, int2of5);
            CopyToStruct(ref m_symStruct.isbt, isbt);
            CopyToStruct(ref m_symStruct.japanPost, japanPost);
            CopyToStruct(ref m_symStruct.koreaPost, koreaPost);
            CopyToStruct(ref m_symStruct.matrix25, matrix25);
            CopyToStruct(ref m_symStruct.maxicode, maxicode);
            CopyToStruct(ref m_symStruct.microPDF, microPDF);
            CopyToStruct(ref m_symStruct.msi, msi);
            CopyToStruct(ref m_symStruct.ocr, ocr);
            CopyToStruct(ref m_symStruct.pdf417, pdf417);
            CopyToStruct(ref m_symStruct.plesseyCode, plesseyCode);
            CopyToStruct(ref m_symStruct.posiCode, posiCode);
            CopyToStruct(ref m_symStruct.qr, qr);
            // The managed gs1 object pairs with the struct field gs1DataBar, the one pairing here
            // whose names differ.
            CopyToStruct(ref m_symStruct.gs1DataBar, gs1);
            CopyToStruct(ref m_symStruct.telepen, telepen);
            CopyToStruct(ref m_symStruct.tlcode39, tlcode39);
            CopyToStruct(ref m_symStruct.triopticCode, triopticCode);
            CopyToStruct(ref m_symStruct.upcA, upcA);
            CopyToStruct(ref m_symStruct.upcE, upcE);
            CopyToStruct(ref m_symStruct.upuIdTag, upuIdTag);
            CopyToStruct(ref m_symStruct.usPlanet, usPlanet);
            CopyToStruct(ref m_symStruct.usPostNet, usPostNet);

            //  Now call the decoder call
            ImagerResult miRes = DecodeDefs.hhpWriteSymbologyConfig(SymID.SYM_ALL, ref m_symStruct, bWriteToFlash);
            // SYM_ALL writes every symbology from the one struct in a single call, and any result
            // other than RESULT_SUCCESS becomes an ImagerException carrying that code. No
            // pull-back follows, because the local objects already hold what was sent. Unlike the
            // read path, this method checks no connection count and leaves m_bReadConfig as it is.
            if (miRes != ImagerResult.RESULT_SUCCESS)
            {
                throw new ImagerException(miRes);
            }
        }

        /// <summary>
        /// This applies a decoder setup to all symbologies available on the imager.
        /// </summary>
        /// <param name="bEnable"> Determines whether the all of the symbols will be enabled or disabled.</param>
        /// <param name="bWriteToFlash"> Determines whether the setting will be written to the imager's flash.</param>
        public void EnableDisableAllSymbologies(bool bEnable, bool bWriteToFlash)
        {
            // Goes straight to the decoder for SYM_ALL without touching m_symStruct or the local
            // symbology objects, so their enable bits are stale until ReadConfig runs again.
            ImagerResult miRes = DecodeDefs.hhpEnableDisableSymbology(SymID.SYM_ALL, bEnable, bWriteToFlash);
            if (miRes != ImagerResult.RESULT_SUCCESS)
            {
                // A failed call throws ImagerException with the returned code, and nothing local
                // has been changed by then.
                throw new ImagerException(miRes);
            }
        }

        /// <summary>
        /// Loads the engine/library default for all symbologies
        /// </summary>
        /// <param name="bWriteToFlash"> Determines whether the setting will be written to the imager's flash.</param>
        public void DefaultAllSymbologies(bool bWriteToFlash)
        {
            // Only the decoder is reset to defaults. The local objects still hold their old values
            // until ReadConfig pulls the defaults back, and a WriteConfig before that would send
            // the old values again.
            ImagerResult miRes = DecodeDefs.hhpSetSymbologyDefaults(SymID.SYM_ALL, bWriteToFlash);
            if (miRes != ImagerResult.RESULT_SUCCESS)
            {
                throw new ImagerException(miRes);
            }
        }

        /// <summary>
        /// Returns the live settings object for a SymID typed as object, so the caller casts it to
        /// FlagsRange, FlagsOnly or SymCodeOCR depending on the symbology. An ID with no case, such
        /// as SYM_ALL, returns null. The returned reference is the same field the properties
        /// expose, so edits through either are shared.
        /// </summary>
        public object SymbolFromId(SymID symId)
        {
            object symbol = null;
            switch (symId)
            {
                case SymID.SYM_AZTEC:
                    symbol = aztec;
                    break;
                case SymID.SYM_CODABAR:
                    symbol = codabar;
                    break;
                case SymID.SYM_CODE11:
                    symbol = code11;
                    break;
                case SymID.SYM_CODE128:
                    symbol = code128;
                    break;
                case SymID.SYM_CODE39:
                    symbol = code39;
                    break;
                case SymID.SYM_CODE49:
                    symbol = code49;
                    break;
                case SymID.SYM_CODE93:
                    symbol = code93;
                    break;
                case SymID.SYM_COMPOSITE:
                    symbol = composite;
                    break;
                case SymID.SYM_DATAMATRIX:
                    symbol = dataMatrix;
                    break;
                case SymID.SYM_EAN8:
                    symbol = ean8;
                    break;
                case SymID.SYM_EAN13:
                    symbol = ean13;
                    break;
                case SymID.SYM_INT25:
                    symbol = int2of5;
                    break;
                case SymID.SYM_MAXICODE:
                    symbol = maxicode;
                    break;
                case SymID.SYM_MICROPDF:
                    symbol = microPDF;
                    break;
                case SymID.SYM_OCR:
                    // SYM_OCR is the only case that returns a SymCodeOCR rather than a flags
                    // object.
                    symbol = ocr;
                    break;
                case SymID.SYM_PDF417:
                    symbol = pdf417;
                    break;
                case SymID.SYM_POSTNET:
                    // The POSTNET and PLANET IDs map to the usPostNet and usPlanet fields.
                    symbol = usPostNet;
                    break;
                case SymID.SYM_QR:
                    symbol = qr;
                    break;
                case SymID.SYM_GS1_DATABAR:
                    symbol = gs1;
                    break;
                case SymID.SYM_UPCA:
                    symbol = upcA;
                    break;
                // Both UPC-E IDs return one object, so editing it after looking up SYM_UPCE1
                // changes the settings seen for SYM_UPCE0 too.
                case SymID.SYM_UPCE0:
                case SymID.SYM_UPCE1:
                    symbol = upcE;
                    break;
                case SymID.SYM_ISBT:
                    symbol = isbt;
                    break;
                case SymID.SYM_BPO:
                    symbol = britishPost;
                    break;
                case SymID.SYM_CANPOST:
                    symbol = canadaPost;
                    break;
                case SymID.SYM_AUSPOST:
                    symbol = australiaPost;
                    break;
                case SymID.SYM_IATA25:
                    symbol = iata25;
                    break;
                case SymID.SYM_CODABLOCK:
                    symbol = codablock;
                    break;
                case SymID.SYM_JAPOST:
                    symbol = japanPost;
                    break;
                case SymID.SYM_PLANET:
                    symbol = usPlanet;
                    break;
                case SymID.SYM_DUTCHPOST:
                    symbol = dutchPost;
                    break;
                case SymID.SYM_MSI:
                    symbol = msi;
                    break;
                case SymID.SYM_TLCODE39:
                    symbol = tlcode39;
                    break;
                case SymID.SYM_MATRIX25:
                    symbol = matrix25;
                    break;
                case SymID.SYM_KORPOST:
                    symbol = koreaPost;
                    break;
                case SymID.SYM_TRIOPTIC:
                    symbol = triopticCode;
                    break;
                case SymID.SYM_CODE32:
                    symbol = code32;
                    break;
                case SymID.SYM_STRT25:
                    // SYM_STRT25 maps to the code2of5 field.
                    symbol = code2of5;
                    break;
                case SymID.SYM_PLESSEY:
                    symbol = plesseyCode;
                    break;
                case SymID.SYM_CHINAPOST:
                    symbol = chinaPost;
                    break;
                case SymID.SYM_TELEPEN:
                    symbol = telepen;
                    break;
                case SymID.SYM_CODE16K:
                    symbol = code16k;
                    break;
                case SymID.SYM_POSICODE:
                    symbol = posiCode;
                    break;
                case SymID.SYM_GS1_128:
                    symbol = gs1_128;
                    break;
                case SymID.SYM_UPUIDTAG:
                    symbol = upuIdTag;
                    break;
                case SymID.SYM_CODE4CB:
                    symbol = code4CB;
                    break;
            }
            return symbol;
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Codabar
        {
            get
            {
                // Returns the same instance every time, so changes made through it persist and are
                // copied by the next WriteConfig or ReadConfig push. There is no setter, so the
                // object itself cannot be swapped. The other getters below behave the same way.
                return codabar;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Code11
        {
            get
            {
                return code11;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Code128
        {
            get
            {
                return code128;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Code39
        {
            get
            {
                return code39;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Code49
        {
            get
            {
                return code49;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Code93
        {
            get
            {
                return code93;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Composite
        {
            get
            {
                return composite;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly Ean8
        {
            get
            {
                return ean8;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly Ean13
        {
            get
            {
                return ean13;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Iata25
        {
            get
            {
                return iata25;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Int2of5
        {
            get
            {
                return int2of5;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly ISBT
        {
            get
            {
                // ISBT is exposed as a FlagsOnly object without length limits, while Code128 uses
                // a FlagsRange.
                return isbt;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange MSI
        {
            get
            {
                return msi;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly UPCA
        {
            get
            {
                return upcA;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly UPCE
        {
            get
            {
                // This one object serves both UPC-E0 and UPC-E1 through SymbolFromId.
                return upcE;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly AustraliaPost
        {
            get
            {
                return australiaPost;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly BritishPost
        {
            get
            {
                return britishPost;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly CanadaPost
        {
            get
            {
                return canadaPost;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly DutchPost
        {
            get
            {
                return dutchPost;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly JapanPost
        {
            get
            {
                return japanPost;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly Planet
        {
            get
            {
                // Backed by usPlanet, the object made for SYM_PLANET.
                return usPlanet;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly PostNet
        {
            get
            {
                // Backed by usPostNet, the object made for SYM_POSTNET.
                return usPostNet;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Aztec
        {
            get
            {
                return aztec;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Codablock
        {
            get
            {
                return codablock;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange DataMatrix
        {
            get
            {
                return dataMatrix;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange MaxiCode
        {
            get
            {
                return maxicode;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange MicroPDF
        {
            get
            {
                return microPDF;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange PDF417
        {
            get
            {
                return pdf417;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange QR
        {
            get
            {
                return qr;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange GS1DataBlock
        {
            get
            {
                // Returns gs1, built for SYM_GS1_DATABAR and paired with the struct field
                // gs1DataBar.
                return gs1;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly TLCode39
        {
            get
            {
                return tlcode39;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public SymCodeOCR OCR
        {
            get
            {
                // Returns the SymCodeOCR object, whose text fields must fit the struct's fixed
                // byte fields when they are pushed.
                return ocr;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Matrix2of5
        {
            get
            {
                return matrix25;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange KoreaPost
        {
            get
            {
                return koreaPost;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly TriopticCode
        {
            get
            {
                return triopticCode;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly Code32
        {
            get
            {
                return code32;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Code2of5
        {
            get
            {
                // Backed by code2of5, built for SYM_STRT25.
                return code2of5;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange PlesseyCode
        {
            get
            {
                return plesseyCode;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange ChinaPost
        {
            get
            {
                return chinaPost;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Telepen
        {
            get
            {
                return telepen;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange Code16k
        {
            get
            {
                return code16k;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsRange PosiCode
        {
            get
            {
                return posiCode;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly GS1_128
        {
            get
            {
                return gs1_128;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly UPUIdTag
        {
            get
            {
                return upuIdTag;
            }
        }

        /// <summary>
        /// Property that exposes reconfigured parameter set
        /// </summary>
        public FlagsOnly Code4CB
        {
            get
            {
                // Like the other getters, it exposes the object built in the constructor, the same
                // one SymbolFromId returns for SYM_CODE4CB.
                return code4CB;
            }
        }

        /// <summary>
        /// Specialized copy method for handling pointer to structure within the structure
        /// </summary>
        /// <param name="symStruct"></param>
        /// <param name="flagsOnly"></param>
        private void CopyToStruct(ref SymFlagsOnlyStruct symStruct, FlagsOnly flagsOnly)
        {
            // The struct is passed by ref and is a field of m_symStruct, so the copy lands
            // directly in the struct that the decoder call later receives. Only mask and flags
            // exist for these symbologies.
            symStruct.m_mask = flagsOnly.mask;
            symStruct.m_flags = flagsOnly.flags;
        }

        /// <summary>
        /// Specialized copy for handling pointer to structure within the structure
        /// </summary>
        /// <param name="symStruct"></param>
        /// <param name="flagsRange"></param>
        private void CopyToStruct(ref SymFlagsRangeStruct symStruct, FlagsRange flagsRange)
        {
            // Copies the length range along with mask and flags, all four into this symbology's
            // field of m_symStruct.
            symStruct.m_mask = flagsRange.mask;
            symStruct.m_flags = flagsRange.flags;
            symStruct.m_maxLength = flagsRange.maxLength;
            symStruct.m_minLength = flagsRange.minLength;
        }

        /// <summary>
        /// Specialized copy for handling string array with termination
        /// </summary>
        /// <param name="ocrStruct"></param>
        /// <param name="ocr"></param>
        private void CopyToStruct(ref SymCodeOCRStruct ocrStruct, SymCodeOCR ocr)
        {
            // The numeric OCR settings are copied directly; only the text fields below need
            // conversion.
            ocrStruct.m_mask = ocr.mask;
            ocrStruct.m_ocrMode = ocr.ocrMode;
            ocrStruct.m_ocrDirection = ocr.ocrDirection;
            // Each string is converted to bytes and copied to the start of its fixed-size struct
            // field. Array.CopyTo throws ArgumentException when the converted bytes are longer
            // than the field, so each text must fit its field.
            StringUtils.StringToByteArray(ocr.template).CopyTo(ocrStruct.m_template, 0);
            StringUtils.StringToByteArray(ocr.groupG).CopyTo(ocrStruct.m_groupG, 0);
            StringUtils.StringToByteArray(ocr.groupH).CopyTo(ocrStruct.m_groupH, 0);
            StringUtils.StringToByteArray(ocr.checkChar).CopyTo(ocrStruct.m_checkChar, 0);
        }

        /// <summary>
        /// Specialized copy method for handling returned pointers to data members
        /// </summary>
        /// <param name="symStruct"></param>
        /// <param name="flagsOnly"></param>
        private void CopyFromStruct(ref SymFlagsOnlyStruct symStruct, FlagsOnly flagsOnly)
        {
            // Overwrites the managed object's values with what the decoder left in the struct.
            // ReadConfigPrivate calls it only after a successful read.
            flagsOnly.mask = symStruct.m_mask;
            flagsOnly.flags = symStruct.m_flags;
        }

        /// <summary>
        /// Specialized copy method for handling returned pointers to data members
        /// </summary>
        /// <param name="symStruct"></param>
        /// <param name="flagsRange"></param>
        private void CopyFromStruct(ref SymFlagsRangeStruct symStruct, FlagsRange flagsRange)
        {
            // The length limits come back together with mask and flags.
            flagsRange.mask = symStruct.m_mask;
            flagsRange.flags = symStruct.m_flags;
            flagsRange.minLength = symStruct.m_minLength;
            flagsRange.maxLength = symStruct.m_maxLength;
        }

        /// <summary>
        /// Specialized copy method for handling returned pointers to data members
        /// </summary>
        /// <param name="ocrStruct"></param>
        /// <param name="ocr"></param>
        private void CopyFromStruct(ref SymCodeOCRStruct ocrStruct, SymCodeOCR ocr)
        {
            // The numeric OCR settings come back directly from the struct.
            ocr.mask = ocrStruct.m_mask;
            ocr.ocrMode = ocrStruct.m_ocrMode;
            ocr.ocrDirection = ocrStruct.m_ocrDirection;
            // Each text field is rebuilt from the struct's byte array, replacing the string the
            // object held before.
            ocr.template = StringUtils.ByteArrayToString(ocrStruct.m_template, -1);
            ocr.groupG = StringUtils.ByteArrayToString(ocrStruct.m_groupG, -1);
            ocr.groupH = StringUtils.ByteArrayToString(ocrStruct.m_groupH, -1);
            ocr.checkChar = StringUtils.ByteArrayToString(ocrStruct.m_checkChar, -1);
        }

        /// <summary>
        /// Does the push, decoder read and pull-back for ReadConfig. Nothing happens unless
        /// ImagerSdk.nConnectCount is above zero and m_bReadConfig is false. In either skip case
        /// the method returns quietly, leaving the objects and the struct as they were.
        /// </summary>
        private void ReadConfigPrivate(SetupType setType)
        {
            // Starts as success so that the skip paths never leave a failure code behind; only the
            // decoder call below changes it.
            ImagerResult miRes = ImagerResult.RESULT_SUCCESS;

            // With a count of zero or less, nothing is read and no error is raised.
            if (ImagerSdk.nConnectCount > 0)
            {
                //  Load members from current struct
                if (!m_bReadConfig)
                {
                    // The objects are pushed first because the decoder receives the struct by
                    // reference and works on it in place, so the struct carries the current
                    // managed values into the call.
                    CopyToStruct(ref m_symStruct.australiaPost, australiaPost);
                    CopyToStruct(ref m_symStruct.aztec, aztec);
                    CopyToStruct(ref m_symStruct.britishPost, britishPost);
                    CopyToStruct(ref m_symStruct.canadaPost, canadaPost);
                    CopyToStruct(ref m_symStruct.chinaPost, chinaPost);
                    CopyToStruct(ref m_symStruct.codabar, codabar);
                    CopyToStruct(ref m_symStruct.codablock, codablock);
                    CopyToStruct(ref m_symStruct.code11, code11);
                    CopyToStruct(ref m_symStruct.code128, code128);
                    CopyToStruct(ref m_symStruct.code16k, code16k);
                    CopyToStruct(ref m_symStruct.code2of5, code2of5);
                    CopyToStruct(ref m_symStruct.code32, code32);
                    CopyToStruct(ref m_symStruct.code39, code39);
                    CopyToStruct(ref m_symStruct.code49, code49);
                    CopyToStruct(ref m_symStruct.code4CB, code4CB);
                    CopyToStruct(ref m_symStruct.code93, code93);
                    CopyToStruct(ref m_symStruct.composite, composite);
                    CopyToStruct(ref m_symStruct.gs1_128, gs1_128);
                    CopyToStruct(ref m_symStruct.dataMatrix, dataMatrix);
                    CopyToStruct(ref m_symStruct.dutchPost, dutchPost);
                    CopyToStruct(ref m_symStruct.ean13, ean13);
                    CopyToStruct(ref m_symStruct.ean8, ean8);
                    CopyToStruct(ref m_symStruct.iata25, iata25);
                    CopyToStruct(ref m_symStruct.int2of5, int2of5);
                    CopyToStruct(ref m_symStruct.isbt, isbt);
                    CopyToStruct(ref m_symStruct.japanPost, japanPost);
                    CopyToStruct(ref m_symStruct.koreaPost, koreaPost);
                    CopyToStruct(ref m_symStruct.matrix25, matrix25);
                    CopyToStruct(ref m_symStruct.maxicode, maxicode);
                    CopyToStruct(ref m_symStruct.microPDF, microPDF);
                    CopyToStruct(ref m_symStruct.msi, msi);
                    CopyToStruct(ref m_symStruct.ocr, ocr);
                    CopyToStruct(ref m_symStruct.pdf417, pdf417);
                    CopyToStruct(ref m_symStruct.plesseyCode, plesseyCode);
                    CopyToStruct(ref m_symStruct.posiCode, posiCode);
                    CopyToStruct(ref m_symStruct.qr, qr);
                    CopyToStruct(ref m_symStruct.gs1DataBar, gs1);
                    CopyToStruct(ref m_symStruct.telepen, telepen);
                    CopyToStruct(ref m_symStruct.tlcode39, tlcode39);
                    CopyToStruct(ref m_symStruct.triopticCode, triopticCode);
                    CopyToStruct(ref m_symStruct.upcA, upcA);
                    CopyToStruct(ref m_symStruct.upcE, upcE);
                    CopyToStruct(ref m_symStruct.upuIdTag, upuIdTag);
                    CopyToStruct(ref m_symStruct.usPlanet, usPlanet);
                    CopyToStruct(ref m_symStruct.usPostNet, usPostNet);

                    //  Now call the decoder call
                    try
                    {
                        // setType is passed straight through to the decoder, and SYM_ALL requests
                        // every symbology in one call that fills m_symStruct.
                        miRes = DecodeDefs.hhpReadSymbologyConfig(setType, SymID.SYM_ALL, ref m_symStruct);
                    }
                    catch (Exception E)
                    {
                        // Any exception from the interop call is rewrapped as ImagerException with
                        // RESULT_ERR_INTERNAL_ERROR and the original message, so callers of this
                        // path deal with one exception type. Only the message of the caught
                        // exception is carried over.
                        throw new ImagerException(ImagerResult.RESULT_ERR_INTERNAL_ERROR, E.Message);
                    }

                    // The pull-back runs only on success. On a failure code the managed objects
                    // are untouched, since the push only read from them.
                    if (miRes == ImagerResult.RESULT_SUCCESS)
                    {
                        // Each of the 45 objects is refreshed from its struct field, so an object
                        // left out of this list would keep its stale value after a read.
                        CopyFromStruct(ref m_symStruct.australiaPost, australiaPost);
                        CopyFromStruct(ref m_symStruct.aztec, aztec);
                        CopyFromStruct(ref m_symStruct.britishPost, britishPost);
                        CopyFromStruct(ref m_symStruct.canadaPost, canadaPost);
                        CopyFromStruct(ref m_symStruct.chinaPost, chinaPost);
                        CopyFromStruct(ref m_symStruct.codabar, codabar);
                        CopyFromStruct(ref m_symStruct.codablock, codablock);
                        CopyFromStruct(ref m_symStruct.code11, code11);
                        CopyFromStruct(ref m_symStruct.code128, code128);
                        CopyFromStruct(ref m_symStruct.code16k, code16k);
                        CopyFromStruct(ref m_symStruct.code2of5, code2of5);
                        CopyFromStruct(ref m_symStruct.code32, code32);
                        CopyFromStruct(ref m_symStruct.code39, code39);
                        CopyFromStruct(ref m_symStruct.code49, code49);
                        CopyFromStruct(ref m_symStruct.code4CB, code4CB);
                        CopyFromStruct(ref m_symStruct.code93, code93);
                        CopyFromStruct(ref m_symStruct.composite, composite);
                        CopyFromStruct(ref m_symStruct.gs1_128, gs1_128);
                        CopyFromStruct(ref m_symStruct.dataMatrix, dataMatrix);
                        CopyFromStruct(ref m_symStruct.dutchPost, dutchPost);
                        CopyFromStruct(ref m_symStruct.ean13, ean13);
                        CopyFromStruct(ref m_symStruct.ean8, ean8);
                        CopyFromStruct(ref m_symStruct.iata25, iata25);
                        CopyFromStruct(ref m_symStruct.int2of5, int2of5);
                        CopyFromStruct(ref m_symStruct.isbt, isbt);
                        CopyFromStruct(ref m_symStruct.japanPost, japanPost);
                        CopyFromStruct(ref m_symStruct.koreaPost, koreaPost);
                        CopyFromStruct(ref m_symStruct.matrix25, matrix25);
                        CopyFromStruct(ref m_symStruct.maxicode, maxicode);
                        CopyFromStruct(ref m_symStruct.microPDF, microPDF);
                        CopyFromStruct(ref m_symStruct.msi, msi);
                        CopyFromStruct(ref m_symStruct.ocr, ocr);
                        CopyFromStruct(ref m_symStruct.pdf417, pdf417);
                        CopyFromStruct(ref m_symStruct.plesseyCode, plesseyCode);
                        CopyFromStruct(ref m_symStruct.posiCode, posiCode);
                        CopyFromStruct(ref m_symStruct.qr, qr);
                        CopyFromStruct(ref m_symStruct.gs1DataBar, gs1);
                        CopyFromStruct(ref m_symStruct.telepen, telepen);
                        CopyFromStruct(ref m_symStruct.tlcode39, tlcode39);
                        CopyFromStruct(ref m_symStruct.triopticCode, triopticCode);
                        CopyFromStruct(ref m_symStruct.upcA, upcA);
                        CopyFromStruct(ref m_symStruct.upcE, upcE);
                        CopyFromStruct(ref m_symStruct.upuIdTag, upuIdTag);
                        CopyFromStruct(ref m_symStruct.usPlanet, usPlanet);
                        CopyFromStruct(ref m_symStruct.usPostNet, usPostNet);
                        // Set last, after every pull-back, so a read that throws partway never
                        // marks the data as read.
                        m_bReadConfig = true;
                    }
                    else
                    {
                        // A non-success code from the decoder surfaces as ImagerException with
                        // that code, and m_bReadConfig stays false.
                        throw new ImagerException(miRes);
                    }
                }
            }
        }
    }
}
