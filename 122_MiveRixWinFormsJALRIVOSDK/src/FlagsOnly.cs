/*
 * Wraps the settings of one symbology that has flags but no length range. All of its data lives in
 * flagsStruct: ReadConfig fills it from the device through DecodeDefs, the mask and flags
 * properties edit it in place, and WriteConfig sends it back. SetToDefaults acts on the device
 * only. Any failing result code is raised as an ImagerException.
 */
using System;


namespace MiveRix.WinForms.JALRIVO.SDK
{
    public class FlagsOnly : ImagerUtils
    {

        private SymID m_symId;
        private bool m_bReadConfig;

        /// <summary>
        /// Passed by ref to the read and write calls, so device reads land here and writes send its
        /// current contents.
        /// </summary>
        internal SymFlagsOnlyStruct flagsStruct = new SymFlagsOnlyStruct(0);

        /// <summary>
        /// Flags start cleared, so a new object reports no flags until ReadConfig runs. The mask
        /// keeps the value given by the struct's constructor.
        /// </summary>
        public FlagsOnly(SymID symId)
        {
            m_symId = symId;
            flagsStruct.m_flags = 0;
            m_bReadConfig = false;
        }

        /// <summary>
        /// Clears the read-once guard first, so every public call reads again even after an earlier
        /// read.
        /// </summary>
        public void ReadConfig(SetupType setType)
        {
            m_bReadConfig = false;
            ReadConfigPrivate(setType);
        }

        public void WriteConfig(bool bWriteToFlash)
        {
            ImagerResult n = DecodeDefs.hhpWriteSymbologyConfig(m_symId, ref flagsStruct, bWriteToFlash);

            if (n != ImagerResult.RESULT_SUCCESS)
            {
                throw new ImagerException(n);
            }
        }

        /// <summary>
        /// Only the device is reset here; flagsStruct keeps its old values until ReadConfig is
        /// called again.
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
            get { return flagsStruct.m_mask; }
            set { flagsStruct.m_mask = value; }
        }

        public SymID symId
        {
            get { return m_symId; }
        }

        public SymFlags flags
        {
            get { return flagsStruct.m_flags; }
            set { flagsStruct.m_flags = value; }
        }



        /// <summary>
        /// Skips the read while no connection is counted and leaves the guard false, so a later
        /// call can still read. RESULT_ERR_UNSUPPORTED counts as done, the same as success. Any
        /// other code throws, and a .NET exception from the native call is rethrown as an
        /// internal-error ImagerException carrying its message.
        /// </summary>
        private void ReadConfigPrivate(SetupType setType)
        {
            ImagerResult n = ImagerResult.RESULT_SUCCESS;

            if ((ImagerSdk.nConnectCount > 0) && !m_bReadConfig)
            {
                try
                {
                    // Reads the setup named by setType.
                    n = DecodeDefs.hhpReadSymbologyConfig(setType, m_symId, ref flagsStruct);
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
