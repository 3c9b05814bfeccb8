/*
 * Shows an integer editor limited to 0 to 10 with a left-hand button whose image shows the chosen
 * comparison. Clicking that button opens a context menu at the last mouse position. Picking a menu
 * item sets logicState from the item's Tag, and the Tag's integer value also selects the button
 * image. The menu ticks the current choice each time it opens, and an empty editor falls back to 0
 * when focus leaves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace WirelessClient.NewProduct.Components
{
    public partial class RateSelector : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds the last mouse position seen over the editor. The editor is docked to fill the
        /// control at (0,0), so this point is also valid in the control's own coordinates.
        /// </summary>
        Point LastMousePosition = new Point (0,0);
        public RateSelector()
        {
            InitializeComponent();
        }

        private LogicState _logicState;

        /// <summary>
        /// The setter casts the enum to int and uses it as an index into Images, so each LogicState
        /// value must match an image slot from 0 to 4.
        /// </summary>
        public LogicState logicState
        {
            get
            {
                return _logicState;
            }
            set
            {
                _logicState = value;
                uteValue.ButtonsLeft[0].Appearance.Image = Images.Images[(int) value];
            }

        }

        /// <summary>
        /// Returns the editor's raw value as an object, with no conversion to a number.
        /// </summary>
        public object Value
        {
            get
            {
                return uteValue.Value;
            }
        }

        private void RateSelector_Load(object sender, EventArgs e)
        {
            // Assumes exactly five menu items and five images, in the same order as the Tag values
            // 0 to 4.
            for (int I = 0; I < 5; I++)
            {
                contextMenu.Items[I].Image = Images.Images[I];
            }

            logicState = LogicState.GreaterEqual;
            uteValue.Value = "0";
        }

        private void uteValue_EditorButtonClick(Object sender, EditorButtonEventArgs e)
        {
            contextMenu.Show(PointToScreen(LastMousePosition));
        }

        private void uteValue_MouseMove(object sender, MouseEventArgs e)
        {
            LastMousePosition = e.Location;
        }

        private void contextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The Tag values are the boxed ints 0 to 4 set in the designer, so this cast gives the
            // matching LogicState.
            logicState = (LogicState)e.ClickedItem.Tag;
        }

        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            foreach (ToolStripMenuItem child in contextMenu.Items)
            {
                child.Checked = ((LogicState)child.Tag == logicState) ? true : false;
            }
        }

        /// <summary>
        /// Resets a cleared editor to 0, so Value is not left empty.
        /// </summary>
        private void uteValue_Leave(object sender, EventArgs e)
        {
            if (uteValue.Text.ToString() == string.Empty)
            {
                uteValue.Value = "0";
                    
            }
        }
    }
}
