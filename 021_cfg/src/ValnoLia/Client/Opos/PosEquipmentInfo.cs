/*
 * Path of POS_equipment_info.xml in the application base directory, computed once at type
 * initialization.
 */
using System;

namespace ValnoLia.Client.Opos
{
    public static class PosEquipmentInfo
    {
        #region Public Fields

        public static string FilePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase.TrimEnd('\\') + @"\POS_equipment_info.xml";

        #endregion
    }
}
