/*
 * Base class for the symbology setting classes, giving them three shared helpers. One turns an
 * ImagerResult into its text from the native layer. One plays a pass or fail sound on the host.
 * One makes the imager itself beep. Dispose does no work.
 */
using System;

namespace MiveRix.WinForms.JALRIVO.SDK
{
    public abstract class ImagerUtils : IDisposable
    {
        public ImagerUtils()
        {

        }
        public void Dispose()
        {

        }
        /// <summary>
        /// Fills a 256-byte buffer with the native error text and counts bytes up to the first
        /// zero. Only that prefix is converted to a string. If the native call throws, the
        /// exception is swallowed and the count reached so far is used.
        /// </summary>
        public string GetErrorString(ImagerResult nResult)
        {
            int n;
            int nLen = 0;
            byte[] str = new byte[256];

            try
            {
                n = (int)DecodeDefs.hhpGetErrorMessage(nResult, str, str.Length);

                for (int ii = 0; ii < str.Length; ii++ )
                {
                    if (str[ii] == 0)
                        break;
                    nLen++;
                }
            }

            catch (Exception)
            {
            }

            return StringUtils.ByteArrayToString(str, nLen);
        }

        /// <summary>
        /// Plays a sound file on the host rather than on the imager. Any exception from playback is
        /// ignored, so this never fails for the caller.
        /// </summary>
        public void UserTone(bool bPass)
        {
            try
            {
                if (bPass)
                {
                    MiveRix.WinForms.JALRIVO.Utility.UtilMethods.PlaySound("GoodBeep.wav");
                }
                else
                {
                    MiveRix.WinForms.JALRIVO.Utility.UtilMethods.PlaySound("ErrorBeep.wav");
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Sends a BEEP action to the imager, with the beep mode chosen by bPass. A result other
        /// than success becomes an ImagerException, which the catch passes on to the caller.
        /// </summary>
        public void ImagerTone(bool bPass)
        {
            BeepMode beepMode;
            beepMode = bPass ? BeepMode.BEEP_GOOD_DECODE : BeepMode.BEEP_ERROR_DECODE;

            try
            {
                ImagerResult n = DecodeDefs.hhpSendActionCommand(ActionType.BEEP, beepMode);

                if (n != ImagerResult.RESULT_SUCCESS)
                {
                    throw new ImagerException(n);
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
