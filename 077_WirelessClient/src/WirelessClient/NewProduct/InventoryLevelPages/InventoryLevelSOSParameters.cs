/*
 * A user control that lets the user pick between manually entered stock parameters and parameters
 * based on a sales trend. The two radio buttons decide which group of text boxes is enabled, and
 * each change raises SOSCalcTypeChanged. The manual reorder point and restock level boxes drop any
 * non-digit characters as the user types. When the trend option is disabled, a tooltip is attached
 * and an idle handler shows it while the pointer is over the trend area, until the parent form
 * closes. Callers reach the inner controls through wrapper properties.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolTip;
using MelreVex.Wireless.Client;

namespace WirelessClient.NewProduct.InventoryLevelPages
{
    public partial class InventoryLevelSOSParameters : UserControl
    {
        private bool _readOnly;
        /// <summary>
        /// Last child the tooltip was shown for, or null; it lets Application_Idle act only on a
        /// change of the control under the pointer.
        /// </summary>
        private Control ctrlMouseMove = null;

        public InventoryLevelSOSParameters()
        {
            InitializeComponent();
        }

        public event EventHandler SOSCalcTypeChanged;

        internal bool ReadOnly
        {
            set
            {
                // The chained assignment gives the five text boxes and _readOnly the same value.
                // The radio buttons are disabled when read-only, so the mode cannot be switched
                // either.
                txtReorderPoint.ReadOnly = txtRestockLevel.ReadOnly = txtCalcTrendPeriod.ReadOnly =
                 txtCalcRestockLevel.ReadOnly = txtCalcReorderPoint.ReadOnly = _readOnly = value;
                rbManually.Enabled = rbCalculated.Enabled = !value;
            }
        }

        internal bool CalculatedChooserOption
        {
            get { return rbCalculated.Enabled; }
            set
            {
                rbCalculated.Enabled = value;

                if (!value)
                {
                    UltraToolTipInfo info = new UltraToolTipInfo(ResManager.GetString(ResourceMessage.UI_MSG_Please_click_on_Sales_Types_link_below_to_open_the_chooser_for_Sales_Types),
                        Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.False);
                    toolTip.SetUltraToolTip(this, info);
                    Application.Idle += new EventHandler(Application_Idle);
                    // ParentForm is read here, so the control must already sit on a form before
                    // this is set to false. Each false assignment subscribes both handlers again.
                    ParentForm.Closed += new EventHandler(ParentForm_Closed);
                }
            }
        }

        private void ParentForm_Closed(object sender, EventArgs e)
        {
            // A new delegate removes the earlier one because delegate equality compares target and
            // method.
            Application.Idle -= new EventHandler(Application_Idle);
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            if (!Visible)
                return;

            // Cursor.Position is in screen coordinates, but GetChildAtPoint expects client
            // coordinates, which is why the point is converted first.
            Point mousePoint = PointToClient(Cursor.Position);

            Control ctrl = GetChildAtPoint(mousePoint);

            // Acts only when the control under the pointer changes. ctrlMouseMove is cleared
            // outside the trend area, so the hide call repeats on idle passes over other controls.
            if (ctrl != ctrlMouseMove)
            {
                if ((ctrl == rbCalculated) || (ctrl == panelCalculated) || (panelCalculated.Controls.Contains(ctrl)))
                {
                    ShowToolTip(ctrl);
                    ctrlMouseMove = ctrl;
                }
                else
                {
                    ShowToolTip(null);
                    ctrlMouseMove = null;
                }
            }
        }

        public bool Inherited
        {
            set
            {
                txtReorderPoint.ForeColor =
                txtRestockLevel.ForeColor =
                txtCalcTrendPeriod.ForeColor =
                txtCalcRestockLevel.ForeColor =
                txtCalcReorderPoint.ForeColor = value ? Color.Gray : Color.Black;
            }
        }

        /// <summary>
        /// 0 means manual and 1 means sales trend. The setter treats any nonzero value as trend, so
        /// 2 selects the trend option and the getter then returns 1.
        /// </summary>
        public int SOSCalcType
        {
            get
            {
                if (rbManually.Checked)
                    return 0;
                else
                    return 1;
            }
            set
            {
                if (value == 0)
                    rbManually.Checked = true;
                else
                    rbCalculated.Checked = true;

                // Setting Checked only raises CheckedChanged when the value changes. These lines
                // set the enabled state even when the button was already checked.
                txtReorderPoint.Enabled = txtRestockLevel.Enabled = rbManually.Checked;
                txtCalcReorderPoint.Enabled = txtCalcRestockLevel.Enabled = txtCalcTrendPeriod.Enabled = rbCalculated.Checked;
            }
        }

        /// <summary>
        /// These wrappers expose designer controls under other names, and ReadOnly and Inherited
        /// work through them.
        /// </summary>
        public TextBox txtRestockLevel
        {
            get { return txtProductRestockLevel; }
        }

        public TextBox txtReorderPoint
        {
            get { return txtProductReorderPoint; }
        }

        public TextBox txtCalcTrendPeriod
        {
            get { return txtSalesTrendPeriod; }
        }

        public TextBox txtCalcRestockLevel
        {
            get { return txtRestockLevelCalc; }
        }

        public TextBox txtCalcReorderPoint
        {
            get { return txtReorderPointCalc; }
        }

        public Infragistics.Win.Misc.UltraLabel lblSalesTrendAvg
        {
            get { return valueSalesTrendPeriod; }
        }

        public Infragistics.Win.Misc.UltraLabel lblSalesRP
        {
            get { return valueCalcReorderPoint; }
        }

        public Infragistics.Win.Misc.UltraLabel lblSalesRL
        {
            get { return valueCalcRestockLevel; }
        }

        /// <summary>
        /// Both radio buttons use this handler. One switch fires it twice, once for the button
        /// being unchecked and once for the button being checked, with each button as sender.
        /// </summary>
        private void rbManually_CheckedChanged(object sender, EventArgs e)
        {
            if (SOSCalcTypeChanged != null)
            {
                SOSCalcTypeChanged(sender, new EventArgs());
            }
            txtReorderPoint.Enabled = txtRestockLevel.Enabled = rbManually.Checked;
            txtCalcReorderPoint.Enabled = txtCalcRestockLevel.Enabled = txtCalcTrendPeriod.Enabled = rbCalculated.Checked;
        }

        /// <summary>
        /// Keeps only the characters 0 to 9, in order. For example, "1a2-3" gives "123", and an
        /// empty input gives an empty result.
        /// </summary>
        private string ValidateText(string val)
        {
            string Retval = String.Empty;
            for (int i = 0; i < val.Length; i++)
            {
                if ((val[i] == '0') || (val[i] == '1') || (val[i] == '2') || (val[i] == '3') || (val[i] == '4') ||
                    (val[i] == '5') || (val[i] == '6') || (val[i] == '7') || (val[i] == '8') || (val[i] == '9'))
                {
                    Retval += val[i].ToString();
                }
            }

            return Retval;
        }

        private void txtProductRestockLevel_TextChanged(object sender, EventArgs e)
        {
            string tmpTxt = ValidateText(((TextBox)sender).Text);

            if (((TextBox)sender).Text == string.Empty)
                return;

            // Assigning Text below raises TextChanged again. That second pass finds only digits
            // and returns here, which ends the loop.
            if (tmpTxt == ((TextBox)sender).Text) return;

            // The caret is placed after the digits that came before the old caret. For "12x3" with
            // the caret after x, "12x" keeps 2 digits, so the caret ends up between "12" and "3".
            int caretPos = ValidateText(((TextBox)sender).Text.Substring(0, ((TextBox)sender).SelectionStart)).Length;
            ((TextBox)sender).Text = tmpTxt;
            ((TextBox)sender).SelectionStart = caretPos;
        }

        private void ShowToolTip(Control ctrl)
        {
            if (ctrl != null)
            {
                // Uses the tooltip that CalculatedChooserOption set on this control. If none was
                // set, nothing is shown.
                UltraToolTipInfo info = toolTip.GetUltraToolTip(this);
                if (info != null)
                {
                    info.Enabled = Infragistics.Win.DefaultableBoolean.True;
                    toolTip.ShowToolTip(this, Cursor.Position);
                }
            }
            else
            {
                toolTip.HideToolTip();
            }
        }
    } // class
} // namespace
