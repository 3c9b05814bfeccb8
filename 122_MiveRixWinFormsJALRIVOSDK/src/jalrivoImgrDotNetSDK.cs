using System;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using System.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Data;


namespace MiveRix.WinForms.JALRIVO.SDK

{
    public class ImagerException : Exception
    {
        /// <summary>
        /// Both constructors overwrite this initial value, so ResultCode always reflects the code
        /// passed in.
        /// </summary>
        private ImagerResult m_result = ImagerResult.RESULT_INITIALIZE;

        // ****************************************************************************
        //  Function    : ResultCode
        /// <summary>Error Code</summary>
        /// <value>Code for the exception that was thrown</value>
        // 
        //  Description : Code for the exception that was thrown
        //
        //  Parameters  : N/A
        //               
        //  Returns     : Nothing
        //  
        //
        // ****************************************************************************
        public ImagerResult ResultCode
        {
            get
            {
                return m_result;
            }
        }

        // ****************************************************************************
        //  Function    : ImagerException
        // 
        //  Description : Creates an ImagerException and sets ResultCode
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        /// <summary>Creates an ImagerException and sets ResultCode</summary>
        /// <param name="matResult">ImagerResult</param>
        public ImagerException(ImagerResult matResult) : base(DecResultToString(matResult))
        {
            // The base constructor has already built Message through a native call to
            // DecResultToString. Creating this exception therefore calls into the DLL, which must
            // be loadable on every throw path.
            m_result = matResult;
        }

        // ****************************************************************************
        //  Function    : ImagerException
        // 
        //  Description : Creates an ImagerException and sets ResultCode and Message
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        /// <summary>Creates an ImagerException and sets ResultCode and Message</summary>
        /// <param name="matResult">ImagerResult</param>
        /// <param name="message">string message</param>
        public ImagerException(ImagerResult matResult, string message)
            : base(message)
        {
            // This overload sets Message from the caller's text and makes no native call, so it
            // also works when the DLL is not loaded.
            m_result = matResult;
        }

        // ****************************************************************************
        //  Function    : DecResultToString
        // 
        //  Description : Returns the text description of ImagerResult enum
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        private static string DecResultToString(ImagerResult res)
        {
            // The native call writes at most 128 bytes into this buffer. The same 128 is passed as
            // maxChars just below, so both must change together.
            byte[] sTmp = new byte[128];
            int sLen = 0;

            // The returned ImagerResult is ignored. If no text is written, the buffer stays all
            // zero and the message becomes an empty string.
            DecodeDefs.hhpGetErrorMessage(res, sTmp, 128);

            // The length stops at the first zero byte, or at 128 when none is found. For example,
            // bytes 'O','K',0 give length 2.
            for (int loop = 0; loop < sTmp.Length; loop++)
            {
                // Count until NULL or too big
                if (0 == sTmp[loop]) break;
                sLen++;
            }

            // Convert from UTF-8 byte array to UTF-16 String
            return StringUtils.ByteArrayToString(sTmp, sLen);

        }
    };

   
    /// <summary>
    /// Many externs share one native entry point and differ only in the struct type passed by ref.
    /// The overload chosen decides the marshaled layout, so the ConfigItem or SymID passed must
    /// match the struct type given. Return values are ImagerResult codes that callers map to
    /// ImagerException.
    /// </summary>
    internal class DecodeDefs
    {
        // ****************************************************************************
        //  Function    : hhpCancelIo
        // 
        //  Description : This function aborts all execution and closes the serial port.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoCancelIo", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpCancelIo();

        // ****************************************************************************
        //  Function    : hhpCaptureRawBarcode
        // 
        //  Description : This function captures a barcode and returns the barcode data and symbology in
        //                the DecodeDataStruct received.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoCaptureRawBarcode", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpCaptureRawBarcode(
            ref RawDecodeDataStruct decMsg,
            int                     timeout,  // either timeout in milliseconds or RESULT_TIME_INFINITE
                                              // or RESULT_TIME_DEFAULT (to use default time stored in flash)
            bool                    wait      // wait till imager is done initializing
        );

        // ****************************************************************************
        //  Function    : jalrivoRawAcquireIntelligentImage
        // 
        //  Description : This function initiates the capture of an image and waits for it to complete.
        //                It will return as soon as the image is successfully taken or the timeout occurs.
        //                A call to this function is blocking. You will not receive informational messages
        //                while waiting. While waiting on this call you will not be able to close the port.
        //                This function call is similar to jalrivoAcquireImage except it will retrieve the
        //                pseudo/unshaded per-pixel version of the image and perform one more additional
        //                post-processing step to enhance the readability of the image. 
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoRawAcquireIntelligentImage", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpRawAcquireIntelligentImage(
            ref IQImageDataStruct   iqImage,
            ref RawDecodeDataStruct decMsg,
            int                     timeout,    // either timeout in milliseconds or RESULT_TIME_INFINITE
            ref ImageDataStruct     image,
            bool                    wait        // wait till imager is done initializing
        );

        // ****************************************************************************
        //  Function    : hhpConnect
        // 
        //  Description : This function connects the SDK to the engine.
        //                NOTE: To be called only ONCE. Does not keep track of number of connections so multiple
        //                connects will cause a problem if there is a single disconnect.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoConnect", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpConnect(eCommPort commPort, ref SerialPortConfigStruct portConfig);

        // ****************************************************************************
        //  Function    : hhpDisconnect
        // 
        //  Description : This function diconnects the SDK from the engine.
        //                NOTE: To be called only ONCE. Does not keep track of number of connections so multiple
        //                disconnects will cause problems if there was a single connect.
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoDisconnect", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpDisconnect();

        // ****************************************************************************
        //  Function    : hhpEnableDisableSymbology
        // 
        //  Description : This function enables or disables a symbology and is permanent based on 
        //                the value of bWriteToFlash
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoEnableDisableSymbology", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpEnableDisableSymbology(
            SymID   sym,
            bool    enable,
            bool    bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpEngineConnected
        // 
        //  Description : This function returns if engine is connected.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoEngineConnected", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern Boolean
        hhpEngineConnected();

        // ****************************************************************************
        //  Function    : hhpGetAsyncResult
        // 
        //  Description : This function returns the results for an event that occurred
        //                when the HHISDK called a user registered event handler.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoGetAsyncResult", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpGetAsyncResult(
            ref EventType                   type,
            ref RawDecodeDataStruct         decMsg
        );

        // ****************************************************************************
        //  Function    : hhpGetAsyncResult
        // 
        //  Description : This function returns the results for an event that occurred
        //                when the HHISDK called a user registered event handler.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoGetAsyncResult", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpGetAsyncResult(
            ref EventType                   type,
            ref ImageDataStruct             imgMsg
        );

        // ****************************************************************************
        //  Function    : hhpGetAsyncResult
        // 
        //  Description : This function returns the results for an event that occurred
        //                when the HHISDK called a user registered event handler.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoGetAsyncResult", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpGetAsyncResult(
            ref EventType                   type,
            ref TextMessageStruct           txtMsg
        );

        // ****************************************************************************
        //  Function    : hhpGetAsyncResult
        // 
        //  Description : This function returns the results for an event that occurred
        //                when the HHISDK called a user registered event handler.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoGetAsyncResult", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpGetAsyncResult(
            ref EventType                   type,
            ref CBool                       trigger
        );

        // ****************************************************************************
        //  Function    : hhpGetErrorMessage
        // 
        //  Description : This function returns text for the Imager Result that is passed.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoGetErrorMessage", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        internal static extern ImagerResult
        hhpGetErrorMessage(
            ImagerResult    result,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 2)]
            byte[]          ubErrStr,
            int             maxChars
        );

        // ****************************************************************************
        //  Function    : hhpReadConfigItem
        // 
        //  Description : This function reads a specific configuration item.
        //                NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                      it simply means that the command is not supported by this imager.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadConfigItem(
            SetupType                       type,
            ConfigItem                      item,
            ref TriggerConfigStruct         configStruct
        );

        // ****************************************************************************
        //  Function    : hhpReadConfigItem
        // 
        //  Description : This function reads a specific configuration item.
        //                NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                      it simply means that the command is not supported by this imager.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadConfigItem(
            SetupType                       type,
            ConfigItem                      item,
            ref BeeperConfigStruct          configStruct
        );

        // ****************************************************************************
        //  Function    : hhpReadConfigItem
        // 
        //  Description : This function reads a specific configuration item.
        //                NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                      it simply means that the command is not supported by this imager.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadConfigItem(
            SetupType                   type,
            ConfigItem                  item,
            ref SymbologyConfigStruct   configStruct
        );

        // ****************************************************************************
        //  Function    : hhpReadConfigItem
        // 
        //  Description : This function reads a specific configuration item.
        //                NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                      it simply means that the command is not supported by this imager.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadConfigItem(
            SetupType                   type,
            ConfigItem                  item,
            ref DecoderConfigStruct     configStruct
        );

        // ****************************************************************************
        //  Function    : hhpReadConfigItem
        // 
        //  Description : This function reads a specific configuration item.
        //                NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                      it simply means that the command is not supported by this imager.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadConfigItem(
            SetupType                       type,
            ConfigItem                      item,
            ref VersionDataStruct           configStruct
        );

        // ****************************************************************************
        //  Function    : hhpReadConfigItem
        // 
        //  Description : This function reads a specific configuration item.
        //                NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                      it simply means that the command is not supported by this imager.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadConfigItem(
            SetupType                       type,
            ConfigItem                      item,
            ref PowerSettingsStruct         configStruct
        );

        // ****************************************************************************
        //  Function    : hhpReadConfigItem
        // 
        //  Description : This function reads a specific configuration item.
        //                NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                      it simply means that the command is not supported by this imager.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadConfigItem(
            SetupType                       type,
            ConfigItem                      item,
            ref ImageAcquisitionStruct      configStruct
        );

        // ****************************************************************************
        //  Function    : hhpReadConfigItem
        // 
        //  Description : This function reads a specific configuration item.
        //                NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                      it simply means that the command is not supported by this imager.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadConfigItem(
            SetupType                       type,
            ConfigItem                      item,
            ref ImageTransferStruct         configStruct
        );

        // ****************************************************************************
        //  Function    : hhpReadConfigItem
        // 
        //  Description : This function reads a specific configuration item.
        //                NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                      it simply means that the command is not supported by this imager.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadConfigItem(
            SetupType                       type,
            ConfigItem                      item,
            ref SerialPortConfigStruct      configStruct
        );

        // ****************************************************************************
        //  Function    : hhpReadConfigItem
        // 
        //  Description : This function reads a specific configuration item.
        //                NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                      it simply means that the command is not supported by this imager.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadConfigItem(
            SetupType                       type,
            ConfigItem                      item,
            ref SequenceModeStruct          configStruct
        );

        // ****************************************************************************
        //  Function    : hhpReadConfigStream
        // 
        //  Description : This function reads the current runtime configuration as
        //                a byte stream
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadConfigStream", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadConfigStream(
            byte[] reply,
            int length,
            ref int replyLength
        );

        // ****************************************************************************
        //  Function    : hhpReadSymbologyConfig
        // 
        //  Description : This function reads the configuration for a specific symbology.
        //                        NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                              it simply means that the command is not supported by this imager. 
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadSymbologyConfig", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadSymbologyConfig(
            SetupType               type,
            SymID                   sym,
            ref SymFlagsRangeStruct symStruct
        );

        // ****************************************************************************
        //  Function    : hhpReadSymbologyConfig
        // 
        //  Description : This function reads the configuration for a specific symbology.
        //                        NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                              it simply means that the command is not supported by this imager. 
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadSymbologyConfig", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadSymbologyConfig(
            SetupType                   type,
            SymID                       sym,
            ref SymFlagsOnlyStruct      symStruct
        );

        // ****************************************************************************
        //  Function    : hhpReadSymbologyConfig
        // 
        //  Description : This function reads the configuration for a specific symbology.
        //                        NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                              it simply means that the command is not supported by this imager. 
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadSymbologyConfig", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadSymbologyConfig(
            SetupType                   type,
            SymID                       sym,
            ref SymCodeOCRStruct        symStruct
        );

        // ****************************************************************************
        //  Function    : hhpReadSymbologyConfig
        // 
        //  Description : This function reads the configuration for a specific symbology.
        //                        NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                              it simply means that the command is not supported by this imager. 
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadSymbologyConfig", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadSymbologyConfig(
            SetupType                   type,
            SymID                       sym,
            ref SymbologyConfigStruct   symStruct
        );

        // ****************************************************************************
        //  Function    : hhpSendActionCommand
        // 
        //  Description : This function sends a command inducing an action on the imager.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoSendActionCommand", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpSendActionCommand(
            ActionType                  type,
            EnableState                 state
        );

        // ****************************************************************************
        //  Function    : hhpSendActionCommand
        // 
        //  Description : This function sends a command inducing an action on the imager.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoSendActionCommand", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpSendActionCommand(
            ActionType                  type,
            BeepMode                    mode
        );

        // ****************************************************************************
        //  Function    : hhpSendMessage
        // 
        //  Description : This function sends a command inducing an action on the imager.
        //                It allows wait until replay is received to avoid race conditions
        //  Parameters  : byte[] message to be sent to engine
        //
        //                int length of message in bytes (pass the correct value!)
        //               
        //                byte[] reply - reply byte buffer
        //
        //                int length of reply byte buffer
        //
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoSendMessage", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpSendMessage(
            byte[] message,
            int lenMsg,
            bool sendRaw,
            byte[] reply,
            int lenReply,
            ref int replyLength
        );

        // ****************************************************************************
        //  Function    : hhpSetAsyncMethods
        // 
        //  Description : This function sets the methods to use when async events are received.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoSetAsyncMethods", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpSetAsyncMethods(
            IntPtr  hEvent,
            IntPtr  hWnd,
            IntPtr  hCallback
        );

        // ****************************************************************************
        //  Function    : hhpSetConfigItemToDefaults
        // 
        //  Description : This function sets the specific configuration item to factory defaults
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoSetConfigItemToDefaults", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpSetConfigItemToDefaults(
            ConfigItem item,
            bool bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpSetSymbologyDefaults
        // 
        //  Description : This function sets the specific symbology to factory defaults
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoSetSymbologyDefaults", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpSetSymbologyDefaults(
            SymID   sym,
            bool    bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteConfigItem
        // 
        //  Description : This function writes a specific configuration item.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteConfigItem(
            ConfigItem                  item,
            ref TriggerConfigStruct     configStruct,
            bool                        bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteConfigItem
        // 
        //  Description : This function writes a specific configuration item.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteConfigItem(
            ConfigItem                  item,
            ref BeeperConfigStruct      configStruct,
            bool                        bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteConfigItem
        // 
        //  Description : This function writes a specific configuration item.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteConfigItem(
            ConfigItem                  item,
            ref SymbologyConfigStruct   configStruct,
            bool                        bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteConfigItem
        // 
        //  Description : This function writes a specific configuration item.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteConfigItem(
            ConfigItem                  item,
            ref DecoderConfigStruct     configStruct,
            bool                        bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteConfigItem
        // 
        //  Description : This function writes a specific configuration item.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteConfigItem(
            ConfigItem                      item,
            ref PowerSettingsStruct configStruct,
            bool                        bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteConfigItem
        // 
        //  Description : This function writes a specific configuration item.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteConfigItem(
            ConfigItem                  item,
            ref ImageAcquisitionStruct  configStruct,
            bool                        bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteConfigItem
        // 
        //  Description : This function writes a specific configuration item.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteConfigItem(
            ConfigItem                  item,
            ref ImageTransferStruct     configStruct,
            bool                        bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteConfigItem
        // 
        //  Description : This function writes a specific configuration item.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteConfigItem(
            ConfigItem                  item,
            ref SerialPortConfigStruct  configStruct,
            bool                        bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteConfigItem
        // 
        //  Description : This function writes a specific configuration item.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteConfigItem", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteConfigItem(
            ConfigItem                  item,
            ref SequenceModeStruct      configStruct,
            bool                        bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteConfigStream
        // 
        //  Description : This function writes the current runtime configuration as
        //                a byte stream
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteConfigStream", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteConfigStream(
            byte[] configStream,
            int length,
            bool bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteSymbologyConfig
        // 
        //  Description : This function writes the configuration for a specific symbology.
        //                        NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                              it simply means that the command is not supported by this imager. 
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteSymbologyConfig", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteSymbologyConfig(
            SymID                   sym,
            ref SymFlagsRangeStruct symStruct,
            bool                    bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteSymbologyConfig
        // 
        //  Description : This function writes the configuration for a specific symbology.
        //                        NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                              it simply means that the command is not supported by this imager. 
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteSymbologyConfig", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteSymbologyConfig(
            SymID                       sym,
            ref SymFlagsOnlyStruct      symStruct,
            bool                        bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteSymbologyConfig
        // 
        //  Description : This function writes the configuration for a specific symbology.
        //                        NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                              it simply means that the command is not supported by this imager. 
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteSymbologyConfig", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteSymbologyConfig(
            SymID                       sym,
            ref SymCodeOCRStruct        symStruct,
            bool                        bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpWriteSymbologyConfig
        // 
        //  Description : This function writes the configuration for a specific symbology.
        //                        NOTE: ImagerResult == RESULT_ERR_UNSUPPORTED is not an exceptional result
        //                              it simply means that the command is not supported by this imager. 
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoWriteSymbologyConfig", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpWriteSymbologyConfig(
            SymID                       sym,
            ref SymbologyConfigStruct   symStruct,
            bool                        bWriteToFlash
        );

        // ****************************************************************************
        //  Function    : hhpReadSymbologyRangeMaxMin
        // 
        //  Description : This function reads the maximum and minimum permissable readings
        //                            of ranged symbologies for both ints and chars.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadSymbologyRangeMaxMin", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadSymbologyRangeMaxMin(
            SymID   sym,
            ref int nMinVals,
            ref int nMaxVals
        );

        // ****************************************************************************
        //  Function    : hhpReadSymbologyRangeMaxMin
        // 
        //  Description : This function reads the maximum and minimum permissable readings
        //                            of ranged symbologies for both ints and chars.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadSymbologyRangeMaxMin", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadSymbologyRangeMaxMin(
            SymID   sym,
            int[]   pnMinVals,
            int[]   pnMaxVals
        );


        // ****************************************************************************
        //  Function    : hhpAcquireImage
        // 
        //  Description : This function initiates the capture of an image and waits for it to complete. 
        //                It will return as soon as the image is successfully taken or the timeout occurs. 
        //                A call to this function is blocking. You will not receive informational messages 
        //                while waiting. While waiting on this call you will not be able to close the port.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoAcquireImage", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpAcquireImage(
            ref ImageDataStruct         pImg,
            ref ImageTransferStruct     pImgTrans,
            ref ImageAcquisitionStruct  pImgAcqu,
            bool                        bWait
        );

        // ****************************************************************************
        //  Function    : hhpAcquireImageAutoCrop
        // 
        //  Description : This function initiates the capture of an image and waits for it to complete. 
        //                It will return as soon as the image is successfully taken or the timeout occurs. 
        //                A call to this function is blocking. You will not receive informational messages 
        //                while waiting. While waiting on this call you will not be able to close the port.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoAcquireImageAutoCrop", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpAcquireImageAutoCrop(
            ref ImageDataStruct pImg,
            ref ImageTransferStruct pImgTrans,
            ref ImageAcquisitionStruct pImgAcqu,
            bool                bWait
        );

        // ****************************************************************************
        //  Function    : hhpGetLastImage
        // 
        //  Description : This function retrieves the last image captured from the imager. 
        //
        //                This function retrieves the last image captured from the imager. 
        //                It can be used to quickly display the last captured image. 
        //
        //                NOTE: When performing either raw or intelligent auto captures in both batch 
        //                and streaming video modes, the update rate will be limited by the speed of 
        //                transferring images over the serial connection. This value may be increased 
        //                up to 920,000 bps for maximum performance.
        //
        //                NOTE: This function may also be given a handle to be used for event signaling.
        //                      When set, the event will be set to the reset state once at the time of calling
        //                      and once after a valid image is acquired.
        //
        //                      The image data that is returned may not be valid if event is set.
        //
        //                      If the event has been set, then a fresh image has been acquired.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoGetLastImage", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpGetLastImage(
            ref ImageDataStruct         pImg,
            ref ImageTransferStruct     pImgTrans,
            bool                        bWait
        );

        // ****************************************************************************
        //  Function    : hhpGetLastImageAutoCrop
        // 
        //  Description : This function retrieves the last image captured from the imager. 
        //
        //                This function retrieves the last image captured from the imager. 
        //                It can be used to quickly display the last captured image. 
        //
        //                NOTE: When performing either raw or intelligent auto captures in both batch 
        //                and streaming video modes, the update rate will be limited by the speed of 
        //                transferring images over the serial connection. This value may be increased 
        //                up to 920,000 bps for maximum performance.
        //
        //                NOTE: This function may also be given a handle to be used for event signaling.
        //                      When set, the event will be set to the reset state once at the time of calling
        //                      and once after a valid image is acquired.
        //
        //                      The image data that is returned may not be valid if event is set.
        //
        //                      If the event has been set, then a fresh image has been acquired.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoGetLastImageAutoCrop", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpGetLastImageAutoCrop(
            ref ImageDataStruct     pImg,
            ref ImageTransferStruct pImgTrans,
            bool                    bWait
        );

        // ****************************************************************************
        //  Function    : hhpNamedConnect
        // 
        //  Description : This function connects the SDK to the engine.
        //                NOTE: To be called only ONCE. Does not keep track of number of connections so multiple
        //                      connects will cause a problem if there is a single disconnect.
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoNamedConnect", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpNamedConnect(
            [MarshalAs(UnmanagedType.LPStr)] string ptcConnectName,
            ref SerialPortConfigStruct              portStruct
        );

        // ****************************************************************************
        //  Function    : jalrivoReadEngineInfo
        // 
        //  Description : This function returns the current engine information.  This value is not cached and is a run-time reading
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadEngineInfo", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadEngineInfo(
            ref EngineInfoStruct pEngInfo
        );

        // ****************************************************************************
        //  Function    : jalrivoReadImagerCapabilities
        // 
        //  Description : This function returns the capabilities the connected imaging device
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoReadImagerCapabilities", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpReadImagerCapabilities(
            ref ImagerCapsStruct pImgrCaps
        );

        // ****************************************************************************
        //  Function    : hhpSetBarcodeDataCodePage
        // 
        //  Description : This function sets the code page for Unicode translation, the the imager is operating in Unicode
        //                mode.
        //
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoSetBarcodeDataCodePage", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpSetBarcodeDataCodePage(
            int dwCodePage
        );

        // ****************************************************************************
        //  Function    : hhpSetHardwareLineDllFileName
        // 
        //  Description : This function sets the file name of the hardware line override DLL.
        //
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoSetHardwareLineDllFileName", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpSetHardwareLineDllFileName(
            string ptcHwrFilename
        );

        // ****************************************************************************
        //  Function    : hhpStartImageStream
        // 
        //  Description : This function starts or stops the image stream.
        //
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoStartImageStream", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpStartImageStream(
            bool bStartStream
        );

        // ****************************************************************************
        //  Function    : hhpUpgradeFirmware
        // 
        //  Description : This function upgrades the firmware on the imaging device
        //
        //
        //  Parameters  : hiCapture_UPG_filename     ptcFirmwareFilename     filename of the firmware upgrade file
        //                int *                      pdwTransferPercent      pointer to a variable that stores the percent complete during the firmware upgrade
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoUpgradeFirmware", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpUpgradeFirmware(
            string  ptcFirmwareFilename,
            ref int pdwTransferPercent,
            System.IntPtr  hTransferNotifyHwnd
        );

        // ****************************************************************************
        //  Function    : hhpUpgradeBootCode
        // 
        //  Description : This function upgrades the boot code on the imaging device
        //
        //
        //  Parameters  : hiCapture_UPG_filename     ptcBootCodeFilename     filename of the firmware upgrade file
        //                int *                      pdwTransferPercent      pointer to a variable that stores the percent complete during the firmware upgrade
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoUpgradeBootCode", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpUpgradeBootCode(
            string  ptcBootCodeFilename,
            ref int pdwTransferPercent,
            System.IntPtr  hTransferNotifyHwnd
        );

        // ****************************************************************************
        //  Function    : hhpSendPlugAndPlayCommand
        // 
        //  Description : This function sends a command to the imaging device that acts a plug and play icon accessible from ControlPanel.
        //
        //
        //  Parameters  : plugPlay enum with items from list
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("jalrivoImgrSDK.dll", EntryPoint = "jalrivoSendPlugAndPlayCommand", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern ImagerResult
        hhpSendPlugAndPlayCommand(
            PlugAndPlay plugPlay
        );
    };

    // ****************************************************************************
    //  Class       : Alloc
    // 
    //  Description : Win32 Memory allocation import definitions.
    //
    // ****************************************************************************
    class Alloc
    {
        // ****************************************************************************
        //  Function    : sysLocalAlloc
        // 
        //  Description : Win32 Memory Allocation
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("kernel32.dll", EntryPoint = "LocalAlloc", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr
        sysLocalAlloc(
            uint    flags,
            int     cb
        );

        // ****************************************************************************
        //  Function    : sysLocalFree
        // 
        //  Description : Win32 Free Memory 
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        [DllImport("kernel32.dll", EntryPoint = "LocalFree", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr sysLocalFree(IntPtr hMem);

        // ****************************************************************************
        //  Constant    : GPTR
        // 
        //  Description : Flags used by sysLocalAlloc.
        //
        // ****************************************************************************
        /// <summary>flags used by sysLocalAlloc</summary>
        public const int GPTR = 0x0040;    /* Init. to zero.       GPTR = (GMEM_FIXED | GMEM_ZEROINIT) */
    };

    /// <summary>
    /// These helpers convert between native byte buffers and managed strings. ByteArrayToString
    /// treats nLen as an exact count unless it is negative, and it throws if nLen exceeds the array
    /// length.
    /// </summary>
    public class StringUtils
    {
        // ****************************************************************************
        //  Function    : ByteArrayToString
        // 
        //  Description : Converts Byte Array in UTF-8 to unicode string
        //
        //  Parameters  : uchStr - byte array
        //                len    - max length count
        //               
        //  Returns     : string
        //  
        //
        // ****************************************************************************
        public static string
        ByteArrayToString(byte[] uchStr, int nLen)
        {
            // ASCIIEncoding maps every byte above 0x7F to '?'. Only 7-bit text round-trips
            // unchanged through this method.
            ASCIIEncoding ascEnc = new ASCIIEncoding();

            // A negative length means the length is unknown, and the bytes are scanned up to the
            // first zero. For example, {65,66,0,67} with -1 gives length 2 and returns "AB".
            if ( nLen < 0 )
            {
                nLen = 0;
                while ( nLen < uchStr.Length && uchStr[nLen] != 0 )
                {
                    nLen++;
                }
            }

            // GetChars returns a new array of its own, so this allocation only fixes the declared
            // type.
            Char[] carray = new Char[nLen];

            // Convert from UTF-8 byte array to UTF-16 String
            carray = ascEnc.GetChars(uchStr, 0, nLen);
            return new string(carray);

        }

        // ****************************************************************************
        //  Function    : StringToByteArray
        // 
        //  Description : Converts Unicode to byte[] in "UTF-8"
        //
        //  Parameters  : string
        //               
        //  Returns     : byte[]
        //  
        //
        // ****************************************************************************
        public static byte[]
        StringToByteArray(string strTmp)
        {
            // String with PROSetBarcode extension (R0,G0 &z;cr;lf) contains unicode that won't properly convert without UTF8 
            Encoding encoding = Encoding.UTF8;
            // UTF-8 can use several bytes per character. For example, "é" becomes 2 bytes, so the
            // byte count can exceed strTmp.Length. A null strTmp throws NullReferenceException
            // here.
            return encoding.GetBytes(strTmp.ToCharArray());
        }
    };


    /// <summary>
    /// The field order and types mirror the native beeper struct passed by ref to
    /// jalrivoReadConfigItem and jalrivoWriteConfigItem. Reordering, adding or resizing a field
    /// changes the marshaled layout and the value of structSize.
    /// </summary>
    internal struct BeeperConfigStruct
    {
        public Int32 structSize;
        public BeeperConfig.BitMask m_mask;
        public CBool m_shortBeep;
        public CBool m_menuCmdBeep;
        public BeeperVolume m_beepVolume;
        public Int32 m_beepsOnDecode;
        public Int32 m_goodReadFreq;
        public Int32 m_beepsOnError;
        public Int32 m_errorFreq;

        // ****************************************************************************
        //  Function    : BeeperConfigStruct
        // 
        //  Description : This function initializes the struct's size and other members
        //
        //  Parameters  : N/A
        //               
        //  Returns     : N/A
        //  
        //
        // ****************************************************************************
        public BeeperConfigStruct(int n)
        {
            // The native side receives the struct size as the first field, so it must stay first
            // and be computed from the marshaled layout. The parameter n exists only because a C#
            // struct cannot declare a parameterless constructor. With default(BeeperConfigStruct)
            // this size would be 0.
            structSize = Marshal.SizeOf(typeof(BeeperConfigStruct));
            m_mask = BeeperConfig.BitMask.ALL;
            m_shortBeep = CBool.True;
            m_menuCmdBeep = CBool.False;
            m_beepVolume = BeeperVolume.BV_MEDIUM;
            m_beepsOnDecode = 0;
            m_goodReadFreq = 3250;
            m_beepsOnError = 3;
            m_errorFreq = 800;
        }
    };


    /// <summary>
    /// This is a utility class that allow you to read or modify the runtime
    /// configuration of the imager for various Beeper Settings.
    /// </summary>  
    public class BeeperConfig : ImagerUtils
    {
        /// <summary>
        /// The dummy argument runs the constructor that fills structSize and the defaults. A plain
        /// new BeeperConfigStruct() would leave every field 0, including the size.
        /// </summary>
        internal BeeperConfigStruct m_beepStruct = new BeeperConfigStruct(0);
        private bool m_bReadConfig;

        /// <summary>Access constant</summary>
        public const int MIN_BEEPER_FREQUENCY = 400;
        /// <summary>Access constant</summary>
        public const int MAX_BEEPER_FREQUENCY = 9000;
        /// <summary>Access constant</summary>
        public const int MIN_NUM_GOOD_READ_BEEPS = 1;
        /// <summary>Access constant</summary>
        public const int MIN_NUM_ERROR_BEEPS = 0;
        /// <summary>Access constant</summary>
        public const int MAX_NUM_BEEPS = 9;

        // ****************************************************************************
        //  Enum        : BitMask
        // 
        //  Description : Struct to hold all the beeper configuration setting including
        //                but not limited to beep on decode,short beep and menu command 
        //                beep,beep volume , beep frequency and errors.
        //
        // ****************************************************************************
        /// <summary>Enum for configuration flags</summary>
        public enum BitMask
        {
            /// <summary>Access constant</summary>
            BEEPS_ON_DECODE = 0x0001,
            /// <summary>Access constant</summary>
            SHORT_BEEP = 0x0002,
            /// <summary>Access constant</summary>
            MENU_CMD_BEEP = 0x0004,
            /// <summary>Access constant</summary>
            BEEP_VOLUME = 0x0008,
            /// <summary>Access constant</summary>
            BEEP_GOOD_READ_FREQUENCY = 0x0010,
            /// <summary>Access constant</summary>
            BEEPS_ON_ERROR = 0x0020,
            /// <summary>Access constant</summary>
            BEEP_ERROR_FREQUENCY = 0x0040,
            /// <summary>Access constant</summary>
            ALL = 0x007f,
        };       

        // ****************************************************************************
        //  Function    : BeeperConfig
        // 
        //  Description : Constructor
        //
        //  Parameters  : N/A
        //               
        //  Returns     : nothing
        //  
        //
        // ****************************************************************************
        /// <summary>
        /// Constructor
        /// </summary>  
        public BeeperConfig()
        {
            // Starting with the flag false makes the first getter load the current configuration
            // from the device.
            m_bReadConfig = false;
        }

        // ****************************************************************************
        //  Function    : ReadConfig
        // 
        //  Description : This function reads beeper configuration from the imaging device based on type.
        //                It is either current, defaults or power cycle wise
        //
        //  Returns     : nothing
        //  
        //
        // ****************************************************************************
        /// <summary>
        /// This function reads current, menu default or factory default beeper configuration from the imaging device
        /// (based on the parameter SetupType).
        /// </summary>
        public void ReadConfig(SetupType setupType)
        {
            // Clearing the flag forces ReadConfigPrivate to re-read with the requested setupType.
            // Without it, an earlier ST_CURRENT read would be kept and a menu or factory default
            // read would silently return the cached values.
            m_bReadConfig = false;
            ReadConfigPrivate(setupType);
        }

        /// <summary>
        /// This read is shared by every getter. It does nothing while no connection is counted, so
        /// getters then return the constructor defaults.
        /// </summary>
        private void ReadConfigPrivate(SetupType setupType)
        {
            ImagerResult result = ImagerResult.RESULT_SUCCESS;

            // The device is read only while a connection is counted and only once per cached copy.
            // Later getters reuse m_beepStruct without another native call, so values changed on
            // the device by other code are not seen until ReadConfig is called.
            if (ImagerSdk.nConnectCount > 0 && !m_bReadConfig)
            {
                result = DecodeDefs.hhpReadConfigItem(
                    setupType,
                    ConfigItem.CI_BEEPER,
                    ref m_beepStruct
                );

                switch (result)
                {
                    case ImagerResult.RESULT_SUCCESS:
                    // RESULT_ERR_UNSUPPORTED only means this imager lacks the item, so it is
                    // passed over rather than thrown. The struct then keeps whatever values it
                    // held before the call.
                    case ImagerResult.RESULT_ERR_UNSUPPORTED:
                        {
                            break;
                        }
                    default:
                        {
                            throw (new ImagerException(result));
                        }
                }
                // The flag is set after RESULT_SUCCESS and also after RESULT_ERR_UNSUPPORTED, so
                // an unsupported reply is not retried. A thrown error skips this line, so the next
                // getter tries the read again.
                m_bReadConfig = true;
            }
        }

        // ****************************************************************************
        //  Function    : WriteConfig
        // 
        //  Description : This function writes beeper configuration to a image device.
        //
        //  Returns     : nothing
        //  
        //
        // ****************************************************************************
        /// <summary>
        /// This function writes the configuration held in this object to the imging device. 
        /// You can use property functions to update this configuration prior to calling
        /// this function.
        /// </summary>
        public void WriteConfig(bool bWriteToFlash)
        {
            // A write only sends what is held in m_beepStruct, including its mask. Setters change
            // this local copy and nothing reaches the device until this call. Unlike the read
            // path, no connection count is checked here.
            ImagerResult result = DecodeDefs.hhpWriteConfigItem(
                ConfigItem.CI_BEEPER,
                ref m_beepStruct,
                bWriteToFlash
            );

            // The same rule applies as on read: RESULT_ERR_UNSUPPORTED is not raised, and every
            // other non-success code becomes an ImagerException carrying the native message.
            switch (result)
            {
                case ImagerResult.RESULT_SUCCESS:
                case ImagerResult.RESULT_ERR_UNSUPPORTED:
                    {
                        break;
                    }
                default:
                    {
                        throw (new ImagerException(result));
                    }
            }
        }

        /// <summary>
        /// This resets only the beeper item, and bWriteToFlash decides whether the reset persists
        /// on the device.
        /// </summary>
        public void SetToDefaults( bool bWriteToFlash )
        {
            ImagerResult result;

            // The device item is reset, but m_beepStruct and the read flag are left as they were.
            // Getters keep returning the cached values until ReadConfig is called.
            result = DecodeDefs.hhpSetConfigItemToDefaults(ConfigItem.CI_BEEPER, bWriteToFlash);

            switch (result)
            {
                case ImagerResult.RESULT_SUCCESS:
                case ImagerResult.RESULT_ERR_UNSUPPORTED:
                    {
                        break;
                    }
                default:
                    {
                        throw (new ImagerException(result));
                    }
            }
        }


        // ****************************************************************************
        //  Function    : set_mask
        // 
        //  Description : This function sets the mask value that defines which config
        //                      items you wish to read/write
        //
        //                WARNING: Leave this alone unless you know what you are doing.
        //
        // ****************************************************************************
        /// <summary>
        /// This function sets a value that is used when the configuration is written back
        /// to the imaging device. This value determines which config items to update.
        /// 
        /// WARNING: Leave this alone unless you know what you are doing.
        /// </summary>
        public BitMask mask
        {
            // The mask tells the native side which fields of the struct to apply on write. ALL is
            // 0x007f, the OR of the seven single bits 0x0001 through 0x0040. Clearing a bit leaves
            // that device setting untouched whatever the field holds.
            set
            {
                m_beepStruct.m_mask = value;
            }

            get
            {
                return m_beepStruct.m_mask;
            }
        }

        // ****************************************************************************
        //  Function    : shortBeep
        // 
        //  Description : This function enables/disables whether to send a beep or not.
        //
        // ****************************************************************************
        /// <summary>Function to enable/disable if to send short beep or not</summary>
        public bool shortBeep
        {
            set
            {
                // CBool is the native boolean representation used in the struct. Here the managed
                // bool is mapped to CBool.True or CBool.False explicitly.
                m_beepStruct.m_shortBeep = value ? CBool.True : CBool.False;
            }

            get
            {
                // Every getter goes through the cached read. If a setter runs before the first
                // read, this first get loads the device values over the whole struct and the set
                // value is lost. Read first, then set, then WriteConfig.
                ReadConfigPrivate(SetupType.ST_CURRENT);
                // Any value other than CBool.True reads back as false.
                if (m_beepStruct.m_shortBeep == CBool.True)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        // ****************************************************************************
        //  Function    : menuCmdBeep
        // 
        //  Description : This function enables/disables whether to beep on menu command 
        //                      or not.
        //
        // ****************************************************************************
        /// <summary>Function to enable/disable if to beep on menu command or not</summary>
        public bool menuCmdBeep
        {
            set
            {
                m_beepStruct.m_menuCmdBeep = value ? CBool.True : CBool.False;
            }

            get
            {
                ReadConfigPrivate(SetupType.ST_CURRENT);
                // Any value other than CBool.True reads back as false.
                if (m_beepStruct.m_menuCmdBeep == CBool.True)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        // ****************************************************************************
        //  Function    : beepVolume
        // 
        //  Description : Function to enable/disable beep volume.
        //
        // ****************************************************************************
        /// <summary>Function to enable/disable beep volume</summary>
        public BeeperVolume beepVolume
        {
            set
            {
                // The volume is stored without a range check. The enum type alone limits what is
                // accepted at compile time.
                m_beepStruct.m_beepVolume = value;
            }

            get
            {
                ReadConfigPrivate(SetupType.ST_CURRENT);
                return m_beepStruct.m_beepVolume;
            }
        }


        // ****************************************************************************
        //  Function    : beepsOnDecode
        // 
        //  Description : Function to enable/disable good read vector.
        //
        // ****************************************************************************
        /// <summary>Function to enable/disable good read vector</summary>
        public int beepsOnDecode
        {
            set
            {
                if ((value < MIN_NUM_GOOD_READ_BEEPS)
                    || (value > MAX_NUM_BEEPS))
                {
                    // Good read beeps must be 1 to 9 inclusive. For example, 0 or 10 throw
                    // RESULT_ERR_PARAMETER and leave the cached struct unchanged.
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "Number Of Beeps Out Of Range");
                }
                // The value is stored in the local copy only and reaches the device on
                // WriteConfig.
                m_beepStruct.m_beepsOnDecode = value;
            }

            get
            {
                ReadConfigPrivate(SetupType.ST_CURRENT);
                return m_beepStruct.m_beepsOnDecode;
            }
        }


        // ****************************************************************************
        //  Function    : goodReadFrequency
        // 
        //  Description : Function to set good read frequency.
        //
        // ****************************************************************************
        /// <summary>Function to set good read frequency</summary>
        public int goodReadFrequency
        {
            set
            {
                // The frequency must be 400 to 9000 inclusive. For example, 399 throws and 400 is
                // stored.
                if ((value < MIN_BEEPER_FREQUENCY)
                    || (value > MAX_BEEPER_FREQUENCY))
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "Beeper Frequency Out Of Range");
                }
                // The value is stored in the local copy only and reaches the device on
                // WriteConfig.
                m_beepStruct.m_goodReadFreq = value;
            }

            get
            {
                ReadConfigPrivate(SetupType.ST_CURRENT);
                return m_beepStruct.m_goodReadFreq;
            }
        }
        // ****************************************************************************
        //  Function    : beepsOnError
        // 
        //  Description : Function to set error beeps.
        //
        // ****************************************************************************
        /// <summary>Function to set error beeps</summary>
        public int beepsOnError
        {
            set
            {
                // Error beeps allow 0, unlike good read beeps, so the range is 0 to 9 inclusive.
                if ((value < MIN_NUM_ERROR_BEEPS)
                    || (value > MAX_NUM_BEEPS))
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "Number Of Beeps Out Of Range");
                }
                // The value is stored in the local copy only and reaches the device on
                // WriteConfig.
                m_beepStruct.m_beepsOnError = value;
            }
            get
            {
                ReadConfigPrivate(SetupType.ST_CURRENT);
                return m_beepStruct.m_beepsOnError;
            }
        }
        // ****************************************************************************
        //  Function    : errorFrequency
        // 
        //  Description : Function to set beeper error frequency.
        //
        // ****************************************************************************
        /// <summary>Function to set beeper error frequency</summary>
        public int errorFrequency
        {
            set
            {
                // The same 400 to 9000 bound applies here as for the good read frequency.
                if ((value < MIN_BEEPER_FREQUENCY)
                    || (value > MAX_BEEPER_FREQUENCY))
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "Beeper Frequency Out Of Range");
                }
                // The value is stored in the local copy only and reaches the device on
                // WriteConfig.
                m_beepStruct.m_errorFreq = value;
            }
            get
            {
                ReadConfigPrivate(SetupType.ST_CURRENT);
                return m_beepStruct.m_errorFreq;
            }
        }
    }
  
    /// <summary>
    /// This layout is passed by ref to the native trigger read and write calls. The field order
    /// must match the native struct, and structSize must stay first.
    /// </summary>
    internal struct TriggerConfigStruct
    {
        public Int32 structSize;
        public TriggerConfig.BitMask m_mask;
        public TriggerMode m_triggerMode;
        public Int32 m_triggerTimeout;

        // ****************************************************************************
        //  Function    : TriggerConfigStruct
        // 
        //  Description : This function initialized the trigger configuration needed for
        //                      checking imager.
        //
        // ****************************************************************************
        public TriggerConfigStruct(int n)
        {
            // As with the beeper struct, the size comes from the marshaled layout and is sent so
            // the native side can match the layout it expects.
            structSize = Marshal.SizeOf(typeof(TriggerConfigStruct));
            // ALL selects every trigger field for a write. The mode and timeout below are only
            // starting values until a read replaces them.
            m_mask = TriggerConfig.BitMask.ALL;
            m_triggerMode = TriggerMode.TM_MANUAL_SERIAL;
            m_triggerTimeout = 10000;
        }
    };   
}
