/*
 * Shows one row of a check tree as either a check box or a plain label, indented by a left-docked
 * padding panel. The check editor's CheckedChanged is re-raised with this control as sender. A
 * right-click popup on the plain label offers Check and Uncheck commands that go through the same
 * path. While that popup is in use, the label text turns blue.
 */
namespace ValnoLia.Client.CRM.FilterScreen
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class CheckTreeControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor labelControl;
        private System.Windows.Forms.Panel panelPadding;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private Infragistics.Win.Misc.UltraLabel labelText;

        public string Text
        {
            set
            {
                this.labelControl.Text = value;
                this.labelText.Text = value;
            }
        }

        /// <summary>
        /// True shows the check editor and hides the label; false does the reverse. Both fill the
        /// same area beside the padding panel, so exactly one of them is visible.
        /// </summary>
        public bool IsCheck
        {
            set
            {
                this.labelControl.Visible = value;
                this.labelText.Visible = !value;
                this.Update();
            }
        }

        /// <summary>
        /// Width is 17 pixels per level, so 2 gives 34. Because the panel is docked left, the
        /// fill-docked editor and label start after it.
        /// </summary>
        public int LeftPadding
        {
            set
            {
                this.panelPadding.Width = value * 17;
            }
        }

        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.SettingsBindable(true)]
        [System.ComponentModel.DefaultValue(false)]
        public bool Checked
        {
            get
            {
                return this.labelControl.Checked;
            }
            set
            {
                this.labelControl.Checked = value;
            }
        }

        public event EventHandler CheckedChanged;

        public CheckTreeControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Re-raises the editor's event with this control as sender, so handlers see the
        /// CheckTreeControl rather than the inner editor.
        /// </summary>
        private void labelControl_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("PopupMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Check");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Uncheck");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Uncheck");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Check");
            this.labelControl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panelPadding = new System.Windows.Forms.Panel();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.labelText = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl
            // 
            this.labelControl.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControl.Location = new System.Drawing.Point(17, 0);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(393, 13);
            this.labelControl.TabIndex = 2;
            this.labelControl.Text = "category";
            this.labelControl.CheckedChanged += new System.EventHandler(this.labelControl_CheckedChanged);
            // 
            // panelPadding
            // 
            this.panelPadding.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPadding.Location = new System.Drawing.Point(0, 0);
            this.panelPadding.Name = "panelPadding";
            this.panelPadding.Size = new System.Drawing.Size(17, 13);
            this.panelPadding.TabIndex = 3;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "PopupMenu";
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            popupMenuTool1.SharedProps.Caption = "Popup";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            buttonTool3.SharedProps.Caption = "Uncheck Child";
            buttonTool4.SharedProps.Caption = "Check Child";
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool3,
            buttonTool4});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            this.toolbarsManager.AfterToolActivate += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.toolbarsManager_AfterToolActivate);
            this.toolbarsManager.AfterToolCloseup += new Infragistics.Win.UltraWinToolbars.ToolDropdownEventHandler(this.toolbarsManager_AfterToolCloseup);
            // 
            // labelText
            // 
            this.toolbarsManager.SetContextMenuUltra(this.labelText, "Popup");
            this.labelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelText.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelText.Location = new System.Drawing.Point(17, 0);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(393, 13);
            this.labelText.SupportThemes = false;
            this.labelText.TabIndex = 4;
            this.labelText.Text = "label";
            this.labelText.Visible = false;
            this.labelText.WrapText = false;
            this.labelText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelText_MouseDown);
            // 
            // CheckTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.panelPadding);
            this.DoubleBuffered = true;
            this.Name = "CheckTreeControl";
            this.Size = new System.Drawing.Size(410, 13);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Handles the popup's Check and Uncheck keys by setting the editor, which raises
        /// CheckedChanged through the handler above.
        /// </summary>
        private void toolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Uncheck":
                    // If the box is already in the requested state, setting it would not fire the
                    // event. In that case the handler is called directly, so subscribers are
                    // notified either way.
                    if (this.labelControl.Checked)
                    {
                        this.labelControl.Checked = false;
                    }
                    else
                    {
                        this.labelControl_CheckedChanged(this, EventArgs.Empty);
                    }
                    break;
                case "Check":
                    if (!this.labelControl.Checked)
                    {
                        this.labelControl.Checked = true;
                    }
                    else
                    {
                        this.labelControl_CheckedChanged(this, EventArgs.Empty);
                    }                
                    break;
                // Any other key, such as the Popup menu itself, is ignored.
                default:
                    return;
            }
        }

        private void toolbarsManager_AfterToolActivate(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            labelText.ForeColor = Color.Blue;
        }

        private void toolbarsManager_AfterToolCloseup(object sender, Infragistics.Win.UltraWinToolbars.ToolDropdownEventArgs e)
        {
            labelText.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Turns the label blue on right-click as the popup opens; AfterToolCloseup restores
        /// ControlText.
        /// </summary>
        private void labelText_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                labelText.ForeColor = Color.Blue;

        }
    }
}
