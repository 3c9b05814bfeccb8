/*
 * Holds the settings of one symbology that has both flags and a minimum/maximum decode length, and
 * checks length edits against that symbology's allowed limits. rangeStruct is the working copy:
 * the constructor seeds its lengths with defaults, ReadConfig overwrites it from the device, the
 * properties edit it, and WriteConfig sends it back. The allowed limits come from SymbolMinMax and
 * are cached by ReadSymMaxMinLimits. Both the defaults and the limits are read from the device
 * when ImagerSdk.nConnectCount is above zero; otherwise they come from fixed per-symbology tables.
 * A value of -1 marks a symbology with no length range.
 */
using System;


namespace MiveRix.WinForms.JALRIVO.SDK
{
    public class FlagsRange : ImagerUtils
    {

        private SymID m_symId;
        /// <summary>
        /// Read-once guards. m_bReadConfig covers the device read of rangeStruct, and
        /// m_bReadMinMaxRange covers the cached limits below.
        /// </summary>
        private bool m_bReadConfig;
        private bool m_bReadMinMaxRange;
        /// <summary>
        /// Lowest and highest lengths the symbology allows, used only to validate the minLength and
        /// maxLength setters. Both are -1 when the symbology has no range.
        /// </summary>
        private int nSymMinRange;
        private int nSymMaxRange;

        /// <summary>
        /// Passed by ref to the native read and write calls. Its m_minLength and m_maxLength are
        /// what the length properties expose.
        /// </summary>
        internal SymFlagsRangeStruct rangeStruct = new SymFlagsRangeStruct(0);

        /// <summary>
        /// The order matters: lengths are seeded with defaults before the limits are fetched. The
        /// setters compare new values against the current opposite length, so both must already
        /// hold sensible values. When no device is connected, the limits fetch does not set its
        /// guard, so the setters try again later.
        /// </summary>
        public FlagsRange(SymID symId)
        {
            m_symId = symId;
            int nMinLen = 0;
            int nMaxLen = 0;
            SymbolRangeDefaults(symId, ref nMinLen, ref nMaxLen);
            rangeStruct.m_minLength = nMinLen;
            rangeStruct.m_maxLength = nMaxLen;
            m_bReadConfig = false;
            m_bReadMinMaxRange = false;
            nSymMinRange = 0;
            nSymMaxRange = 0;
            ReadSymMaxMinLimits();
        }

        /// <summary>
        /// Static lookup of the allowed length limits. When connected, it asks the device. When
        /// not, it picks from the table below. For example, SYM_CODABAR gives min 2 and max 60,
        /// while SYM_EAN13 gives -1 for both.
        /// </summary>
        public static void SymbolMinMax(SymID symId, ref int nMinLen, ref int nMaxLen)
        {
            ImagerResult n = ImagerResult.RESULT_SUCCESS;

            if (ImagerSdk.nConnectCount > 0)
            {
                try
                {
                    n = DecodeDefs.hhpReadSymbologyRangeMaxMin(symId, ref nMinLen, ref nMaxLen);
                }
                catch (Exception e)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_INTERNAL_ERROR, e.Message);
                }

                // An unsupported symbology is accepted without an exception, so the ref values are
                // left as the native call returned them.
                switch (n)
                {
                    case ImagerResult.RESULT_SUCCESS:
                    case ImagerResult.RESULT_ERR_UNSUPPORTED:
                        break;
                    default:
                        throw new ImagerException(n);
                }
            }
            else
            {
                // The first group of cases, and any unlisted symbology, get -1 for both, meaning
                // no length range. The setters then store -1 whatever value is assigned.
                switch(symId)
                {
                    case SymID.SYM_EAN8:
                    case SymID.SYM_EAN13:
                    case SymID.SYM_POSTNET:
                    case SymID.SYM_UPCA:
                    case SymID.SYM_UPCE0:
                    case SymID.SYM_UPCE1:
                    case SymID.SYM_ISBT:
                    case SymID.SYM_BPO:	
	                case SymID.SYM_CANPOST:
	                case SymID.SYM_AUSPOST:
	                case SymID.SYM_JAPOST:
	                case SymID.SYM_PLANET:
	                case SymID.SYM_DUTCHPOST:
	                case SymID.SYM_TLCODE39:	
	                case SymID.SYM_TRIOPTIC:
	                case SymID.SYM_CODE32:
	                case SymID.SYM_GS1_128:
                        nMaxLen = -1;
                        nMinLen = -1;
                        break;
                    case SymID.SYM_AZTEC:
                        nMaxLen = 3750; nMinLen = 1;
                        break;
                    case SymID.SYM_CODABAR:
                        nMaxLen = 60; nMinLen = 2;
                        break;
                    case SymID.SYM_CODE11:
                        nMaxLen = 80; nMinLen = 1;
                        break;
                    case SymID.SYM_CODE128:
                        // A minimum of 0 lets the minLength setter accept 0 for Code 128, Code 39
                        // and Code 93.
                        nMaxLen = 80; nMinLen = 0;
                        break;
                    case SymID.SYM_CODE39:
                        nMaxLen = 48; nMinLen = 0;
                        break;
                    case SymID.SYM_CODE49:
                        nMaxLen = 81; nMinLen = 1;
                        break;
                    case SymID.SYM_CODE93:
                        nMaxLen = 80; nMinLen = 0;
                        break;
                    case SymID.SYM_COMPOSITE:
                        nMaxLen = 2435; nMinLen = 1;
                        break;
                    case SymID.SYM_DATAMATRIX:
                        nMaxLen = 3116; nMinLen = 1;
                        break;
                    case SymID.SYM_INT25:
                        nMaxLen = 80; nMinLen = 2;
                        break;
                    case SymID.SYM_MAXICODE:	
                        nMaxLen = 150; nMinLen = 1;
                        break;
                    case SymID.SYM_MICROPDF:
                        nMaxLen = 366; nMinLen = 1;
                        break;
                    case SymID.SYM_PDF417:
                        nMaxLen = 2750; nMinLen = 1;
                        break;
                    case SymID.SYM_QR:
                        nMaxLen = 3500; nMinLen = 1;
                        break;
                    case SymID.SYM_GS1_DATABAR:
                        nMaxLen = 74; nMinLen = 4;
                        break;
                    case SymID.SYM_IATA25:	
                        nMaxLen = 48; nMinLen = 1;
                        break;
                    case SymID.SYM_CODABLOCK:
                        nMaxLen = 2048; nMinLen = 1;
                        break;
                    case SymID.SYM_MSI:
                         nMaxLen = 48; nMinLen = 4;
                        break;
                    case SymID.SYM_MATRIX25:
                        nMaxLen = 80; nMinLen = 1;
                        break;
                    case SymID.SYM_KORPOST:
                        nMaxLen = 80; nMinLen = 2;
                        break;
                    case SymID.SYM_STRT25:
                        nMaxLen = 48; nMinLen = 1;
                        break;
                    case SymID.SYM_PLESSEY:
                        nMaxLen = 48; nMinLen = 4;
                        break;
                    case SymID.SYM_CHINAPOST:
                        nMaxLen = 80; nMinLen = 2;
                        break;
                    case SymID.SYM_TELEPEN:
                        nMaxLen = 60; nMinLen =  1;
                        break;
                    case SymID.SYM_CODE16K:
                        nMaxLen = 160; nMinLen = 1;
                        break;
                    case SymID.SYM_POSICODE:
                        nMaxLen = 80; nMinLen = 2;
                        break;
                    default:
                        nMaxLen = -1; nMinLen = -1;
                        break;
        	    }
            }
        }

        /// <summary>
        /// Resets the guard, so each call really reads from the device. Without a connection
        /// nothing happens and the constructor's defaults stay in place.
        /// </summary>
        public void ReadConfig(SetupType setType)
        {
            m_bReadConfig = false;
            ReadConfigPrivate(setType);
        }

        /// <summary>
        /// Sends all of rangeStruct, including the mask and both lengths. Any result other than
        /// success throws, and RESULT_ERR_UNSUPPORTED is not excused here.
        /// </summary>
        public void WriteConfig(bool bWriteToFlash)
        {
            ImagerResult n = DecodeDefs.hhpWriteSymbologyConfig(m_symId, ref rangeStruct, bWriteToFlash);

            if (n != ImagerResult.RESULT_SUCCESS)
            {
                throw new ImagerException(n);
            }
        }

        /// <summary>
        /// Resets only the device. rangeStruct and the length properties keep their old values
        /// until ReadConfig runs.
        /// </summary>
        public void SetToDefaults(bool bWriteToFlash)
        {
            ImagerResult n = DecodeDefs.hhpSetSymbologyDefaults(m_symId, bWriteToFlash);
            if (n != ImagerResult.RESULT_SUCCESS)
            {
                throw new ImagerException(n);
            }
        }

        public SymBitMask mask
        {
            get { return rangeStruct.m_mask; }
            set { rangeStruct.m_mask = value; }
        }

        public SymID symId
        {
            get { return m_symId; }
        }

        public SymFlags flags
        {
            get { return rangeStruct.m_flags; }
            set { rangeStruct.m_flags = value; }
        }

        /// <summary>
        /// Checks a new minimum against the lower limit and against the current maximum, so the
        /// order of edits matters. With Codabar offline (limits 2..60, defaults 4..60), to get
        /// 70..80 you must set maxLength to 80 first and then minLength to 70. Setting minLength to
        /// 70 first throws, because 70 is above the current maximum of 60.
        /// </summary>
        public int minLength
        {
            get { return rangeStruct.m_minLength; }
            set 
            {
                ReadSymMaxMinLimits();
                // A negative limit means the symbology has no range, so the stored minimum is
                // forced to -1 whatever was assigned.
                if (nSymMinRange >= 0)
                {
                    if ((value < nSymMinRange) || (value > rangeStruct.m_maxLength))
                        throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "minLength Out Of Range.");
                    else
                        rangeStruct.m_minLength = value;
                }
                else
                    rangeStruct.m_minLength = -1;
            }
        }

        /// <summary>
        /// The mirror of minLength: the new maximum must not exceed the upper limit or fall below
        /// the current minimum. For Codabar with min 4, setting maxLength to 3 or to 61 throws.
        /// </summary>
        public int maxLength
        {
            get { return rangeStruct.m_maxLength; }
            set
            {
                ReadSymMaxMinLimits();
                if (nSymMaxRange >= 0)
                {
                    if ((value > nSymMaxRange) || (value < rangeStruct.m_minLength))
                        throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "maxLength Out Of Range.");
                    else
                        rangeStruct.m_maxLength = value;
                }
                else
                    rangeStruct.m_maxLength = -1;
            }
        }

        /// <summary>
        /// Finds the starting lengths for the constructor. When connected, it reads the device's
        /// default setup. When not, it uses the table below. That table can differ from the limits
        /// in SymbolMinMax: for Codabar it gives a default minimum of 4, while the allowed minimum
        /// is 2.
        /// </summary>
        private void SymbolRangeDefaults(SymID symId, ref int nMinLen, ref int nMaxLen)
        {
            if (ImagerSdk.nConnectCount > 0)
            {
                // A scratch struct, so reading the defaults does not touch rangeStruct. The
                // constructor argument's value is not used by SymFlagsRangeStruct.
                SymFlagsRangeStruct tmpRangeStruct = new SymFlagsRangeStruct(1);

                // The mask asks for both flags and range in the read. Only the two lengths are
                // copied out below.
                tmpRangeStruct.m_mask = SymBitMask.FLAGS | SymBitMask.RANGE;

                // Errors other than unsupported are thrown, as in SymbolMinMax.
                ImagerResult n = DecodeDefs.hhpReadSymbologyConfig(SetupType.ST_DEFAULT, symId, ref tmpRangeStruct);
                if ((n != ImagerResult.RESULT_SUCCESS) && (n != ImagerResult.RESULT_ERR_UNSUPPORTED))
                    throw new ImagerException(n);

                // On RESULT_ERR_UNSUPPORTED these are whatever the scratch struct holds after the
                // call, which starts at -1 from its constructor.
                nMinLen = tmpRangeStruct.m_minLength;
                nMaxLen = tmpRangeStruct.m_maxLength;
            }
            else
            {
                switch(symId)
                {
                    case SymID.SYM_EAN8:
                    case SymID.SYM_EAN13:
                    case SymID.SYM_POSTNET:
                    case SymID.SYM_UPCA:
                    case SymID.SYM_UPCE0:
                    case SymID.SYM_UPCE1:
                    case SymID.SYM_ISBT:
                    case SymID.SYM_BPO:	
	                case SymID.SYM_CANPOST:
	                case SymID.SYM_AUSPOST:
	                case SymID.SYM_JAPOST:
	                case SymID.SYM_PLANET:
	                case SymID.SYM_DUTCHPOST:
	                case SymID.SYM_TLCODE39:	
	                case SymID.SYM_TRIOPTIC:
	                case SymID.SYM_CODE32:
	                case SymID.SYM_GS1_128:
                        nMaxLen = -1; nMinLen = -1;
                        break;
                    case SymID.SYM_AZTEC:
                        nMaxLen = 3750; nMinLen = 1;
                        break;
                    case SymID.SYM_CODABAR:
                        nMaxLen = 60; nMinLen = 4;
                        break;
                    case SymID.SYM_CODE11:
                        nMaxLen = 80; nMinLen = 4;
                        break;
                    case SymID.SYM_CODE128:
                        nMaxLen = 80; nMinLen = 0;
                        break;
                    case SymID.SYM_CODE39:
                        nMaxLen = 48; nMinLen = 0;
                        break;
                    case SymID.SYM_CODE49:
                        nMaxLen = 81; nMinLen = 1;
                        break;
                    case SymID.SYM_CODE93:
                        nMaxLen = 80; nMinLen = 0;
                        break;
                    case SymID.SYM_COMPOSITE:
                        nMaxLen = 2400; nMinLen = 1;
                        break;
                    case SymID.SYM_DATAMATRIX:
                        nMaxLen = 3116; nMinLen = 1;
                        break;
                    case SymID.SYM_INT25:
                        nMaxLen = 80; nMinLen = 4;
                        break;
                    case SymID.SYM_MAXICODE:
                        nMaxLen = 150; nMinLen = 1;
                        break;
                    case SymID.SYM_MICROPDF:
                        nMaxLen = 366; nMinLen = 1;
                        break;
                    case SymID.SYM_PDF417:
                        nMaxLen = 2750; nMinLen = 1;
                        break;
                    case SymID.SYM_QR:
                        nMaxLen = 3500; nMinLen = 1;
                        break;
                    case SymID.SYM_GS1_DATABAR:
                        nMaxLen = 74; nMinLen = 4;
                        break;
                    case SymID.SYM_IATA25:
                        nMaxLen = 48; nMinLen = 4;
                        break;
                    case SymID.SYM_CODABLOCK:
                        nMaxLen = 2048; nMinLen = 1;
                        break;
                    case SymID.SYM_MSI:
                        nMaxLen = 48; nMinLen = 4;
                        break;
                    case SymID.SYM_MATRIX25:
                        nMaxLen = 80; nMinLen = 4;
                        break;
                    case SymID.SYM_KORPOST:
                        nMaxLen = 80; nMinLen = 4;
                        break;
                    case SymID.SYM_STRT25:
                        nMaxLen = 48; nMinLen = 4;
                        break;
                    case SymID.SYM_PLESSEY:
                        nMaxLen = 48; nMinLen = 4;
                        break;
                    case SymID.SYM_CHINAPOST:
                        nMaxLen = 80; nMinLen = 4;
                        break;
                    case SymID.SYM_TELEPEN:
                        nMaxLen = 60; nMinLen = 1;
                        break;
                    case SymID.SYM_CODE16K:
                        nMaxLen = 160; nMinLen = 1;
                        break;
                    case SymID.SYM_POSICODE:
                        nMaxLen = 80; nMinLen = 4;
                        break;
                    default:
                        nMaxLen = -1; nMinLen = -1;
                        break;
        	    }
            }
        }

        /// <summary>
        /// Reads only when connected and not yet read. An unsupported result still sets the guard,
        /// so a symbology the device rejects is not asked again until ReadConfig resets it.
        /// </summary>
        private void ReadConfigPrivate(SetupType setType)
        {
            ImagerResult n = ImagerResult.RESULT_SUCCESS;

            if ((ImagerSdk.nConnectCount > 0) && !m_bReadConfig)
            {
                try
                {
                    // Reads the setup selected by setType.
                    n = DecodeDefs.hhpReadSymbologyConfig(setType, m_symId, ref rangeStruct);
                }
                catch (Exception e)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_INTERNAL_ERROR, e.Message);
                }

                switch (n)
                {
                    case ImagerResult.RESULT_SUCCESS:
                    case ImagerResult.RESULT_ERR_UNSUPPORTED:
                        break;
                    default:
                        throw new ImagerException(n);
                }
                m_bReadConfig = true;
            }
        }

        /// <summary>
        /// Caches the limits only after a connected read. While offline, every call recomputes them
        /// from the static table, so the first call made after connecting picks up the device's
        /// values.
        /// </summary>
        private void ReadSymMaxMinLimits()
        {
            if (!m_bReadMinMaxRange)
            {
                SymbolMinMax(m_symId, ref nSymMinRange, ref nSymMaxRange);
                if (ImagerSdk.nConnectCount > 0)
                    m_bReadMinMaxRange = true;
            }
        }

    }

}
