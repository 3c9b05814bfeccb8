/*
 * Edits the decoder's OCR settings through a single SymCodeOCRStruct, following the same
 * read/edit/write cycle as the other symbology classes but always for SymID.SYM_OCR. The string
 * properties convert between .NET strings and the struct's zero-terminated byte buffers.
 * SetUsPassport sends a preset command to the device instead of editing the struct. Failing result
 * codes are raised as ImagerException.
 */
using System;
using System.Collections.Generic;

namespace MiveRix.WinForms.JALRIVO.SDK
{
    public class SymCodeOCR : ImagerUtils
    {
        private bool m_bReadConfig;

        /// <summary>
        /// Passed by ref to the native read and write calls, so the string properties edit the same
        /// buffers that get written.
        /// </summary>
        internal SymCodeOCRStruct ocrStruct = new SymCodeOCRStruct((char)0);

        public SymCodeOCR()
        {
            ocrStruct.m_mask = SymBitMask.ALL;
        }

        public void ReadConfig(SetupType setType)
        {
            m_bReadConfig = false;
            ReadConfigPrivate(setType);
        }

        public void WriteConfig(bool bWriteToFlash)
        {
            ImagerResult n = DecodeDefs.hhpWriteSymbologyConfig(SymID.SYM_OCR, ref ocrStruct, bWriteToFlash);

            if (n != ImagerResult.RESULT_SUCCESS)
            {
                throw new ImagerException(n);
            }
        }

        public void SetToDefaults(bool bWriteToFlash)
        {
            ImagerResult n = DecodeDefs.hhpSetSymbologyDefaults(SymID.SYM_OCR, bWriteToFlash);
            if (n != ImagerResult.RESULT_SUCCESS)
            {
                throw new ImagerException(n);
            }
        }

        /// <summary>
        /// Applies a device-side preset. ocrStruct is not updated, so call ReadConfig afterwards to
        /// see the resulting settings.
        /// </summary>
        public void SetUsPassport()
        {
            ImagerResult n = DecodeDefs.hhpSendPlugAndPlayCommand(PlugAndPlay.OcrPassport);
            if (n != ImagerResult.RESULT_SUCCESS)
            {
                throw new ImagerException(n);
            }
        }

        public SymBitMask mask
        {
            get { return ocrStruct.m_mask; }
            set { ocrStruct.m_mask = value; }
        }

        public OCRMode ocrMode
        {
            get { return ocrStruct.m_ocrMode; }
            set { ocrStruct.m_ocrMode = value; }
        }

        public OCRDirection ocrDirection
        {
            get { return ocrStruct.m_ocrDirection; }
            set { ocrStruct.m_ocrDirection = value; }
        }

        /// <summary>
        /// The getter passes -1 as the length to the string conversion. The setter copies the bytes
        /// and writes a zero at index value.Length, so the value must be shorter than the 256-byte
        /// buffer. For example, 255 characters put the zero at the last index, but 256 would write
        /// past the end and throw.
        /// </summary>
        public string template
        {
            get { return StringUtils.ByteArrayToString(ocrStruct.m_template, -1); }
            set
            {
                ocrStruct.m_template.Initialize();
                StringUtils.StringToByteArray(value).CopyTo(ocrStruct.m_template, 0);
                ocrStruct.m_template[value.Length] = 0x0;
            }
        }

        public string groupG
        {
            get { return StringUtils.ByteArrayToString(ocrStruct.m_groupG, -1); }
            set
            {
                ocrStruct.m_groupG.Initialize();
                StringUtils.StringToByteArray(value).CopyTo(ocrStruct.m_groupG, 0);
                ocrStruct.m_groupG[value.Length] = 0x0;
            }
        }

        public string groupH
        {
            get { return StringUtils.ByteArrayToString(ocrStruct.m_groupH, -1); }
            set
            {
                ocrStruct.m_groupH.Initialize();
                StringUtils.StringToByteArray(value).CopyTo(ocrStruct.m_groupH, 0);
                ocrStruct.m_groupH[value.Length] = 0x0;
            }
        }

        /// <summary>
        /// Same pattern as template, but the buffer is 64 bytes, so at most 63 characters leave
        /// room for the terminating zero.
        /// </summary>
        public string checkChar
        {
            get { return StringUtils.ByteArrayToString(ocrStruct.m_checkChar, -1); }
            set
            {
                ocrStruct.m_checkChar.Initialize();
                StringUtils.StringToByteArray(value).CopyTo(ocrStruct.m_checkChar, 0);
                ocrStruct.m_checkChar[value.Length] = 0x0;
            }
        }

        /// <summary>
        /// Unlike FlagsRange, this does not check ImagerSdk.nConnectCount, so a read is tried
        /// whenever the guard is false. An unsupported result still sets the guard.
        /// </summary>
        private void ReadConfigPrivate(SetupType setType)
        {
            ImagerResult n = ImagerResult.RESULT_SUCCESS;

            if (!m_bReadConfig)
            {
                try
                {
                    n = DecodeDefs.hhpReadSymbologyConfig(setType, SymID.SYM_OCR, ref ocrStruct);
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
    }

}
