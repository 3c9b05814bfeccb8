/*
 * Gives WinForms controls, menu items and toolbar button tools one Enabled and Name interface so
 * permission code can treat them alike. The wrapped object's type is tested in the order Control,
 * MenuItem, ButtonTool.
 */
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;

namespace WirelessClient.CommonLibrary.Permissions
{
    public class ControlWrapper
    {
        private object oControl;

        public ControlWrapper(object pControl)
        {
            this.oControl = pControl;
        }


        /// <summary>
        /// For any other wrapped object the getter returns false and the setter does nothing.
        /// </summary>
        public bool Enabled
        {
            get
            {
                if (oControl is Control)
                {
                    return ((Control)oControl).Enabled;
                }
                else if (oControl is MenuItem)
                {
                    return ((MenuItem)oControl).Enabled;
                }
                else if (oControl is ButtonTool)
                {
                    return ((ButtonTool)oControl).SharedProps.Enabled;
                }

                return false;
            }
            set
            {
                if (oControl is Control)
                {
                    ((Control)oControl).Enabled = value;
                }
                else if (oControl is MenuItem)
                {
                    ((MenuItem)oControl).Enabled = value;
                }
                else if (oControl is ButtonTool)
                {
                    ((ButtonTool)oControl).SharedProps.Enabled = value;
                }
            }
        }

        /// <summary>
        /// The permission managers compare wrappers by this value. Menu items supply their Text and
        /// button tools their caption; unknown types give an empty string.
        /// </summary>
        public string Name
        {
            get
            {
                if (oControl is Control)
                {
                    return ((Control)oControl).Name;
                }
                else if (oControl is MenuItem)
                {
                    return ((MenuItem)oControl).Text;
                }
                else if (oControl is ButtonTool)
                {
                    return ((ButtonTool)oControl).SharedProps.Caption;
                }

                return string.Empty;

            }
        }
    }
}
