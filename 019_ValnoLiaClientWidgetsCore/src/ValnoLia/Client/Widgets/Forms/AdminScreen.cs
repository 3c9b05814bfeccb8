/*
 * Hosts a widget screen in admin mode plus a widget list, both wired to the shared widget manager
 * when the form loads. Closing with unsaved widget changes asks whether to keep them, then saves
 * them or rolls them back.
 */
using ValnoLia.Client.Widgets.Core;
using System;
using Infragistics.Win.UltraWinDock;
using System.Windows.Forms;
using System.ComponentModel;
using ValnoLia.Client.Widgets.Core.Controls;
using System.Drawing;
using System.Xml.Serialization;
using System.Drawing.Design;

namespace ValnoLia.Client.Widgets.Forms
{
    public class AdminScreen : Form
    {
        private ValnoLia.Client.Widgets.Core.WidgetHelper helper;
        private WidgetList widgetList1;
        private WidgetScreen widgetScreen1;
        private WidgetManager manager;
        private System.ComponentModel.IContainer components;

        public AdminScreen()
        {
            // Runs first, so the main form's icon and the localized title set below replace the
            // resource icon and fixed title assigned inside it.
            InitializeComponent();
            this.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
            helper = new WidgetHelper();
            widgetList1 = new WidgetList();
            widgetList1.Title=Core.Resources.Messages.WL_Title;
            // The widget list is built here rather than in InitializeComponent and handed to the
            // helper together with the form and its component container.
            helper.InitializeComponent(this, components, widgetList1);

            this.Text = ValnoLia.Client.Widgets.Core.Resources.Messages.WSD_Title;
        }

        private void AdminScreen_Load(object sender, System.EventArgs e)
        {
            // The manager is read from the shared UI helper at load time, and the screen is
            // initialized first because the list's Init takes the screen.
            this.manager = ValnoLia.Client.Widgets.Core.WidgetUIHelper.manager;
            this.widgetScreen1.Init(this.manager, true);
            widgetList1.Init(manager, widgetScreen1);
        }

        private void AdminScreen_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // On yes, ApplyWidgetLayout runs before SaveCommonWidgets, which writes only
            // descriptors flagged as moved or toggled; on no, CancelWidgetStateChange flips
            // toggled widgets back. The close goes ahead either way.
            if (widgetScreen1.AreScreenWidgetsModified())
            {
                if (WidgetUIHelper.AskYN(Core.Resources.Messages.WAdmScreen_Modified))
                {
                    widgetScreen1.ApplyWidgetLayout();
                    WidgetUIHelper.manager.SaveCommonWidgets();
                }
                else WidgetUIHelper.manager.CancelWidgetStateChange();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminScreen));
            this.widgetScreen1 = new ValnoLia.Client.Widgets.Core.Controls.WidgetScreen();
            this.SuspendLayout();
            // 
            // widgetScreen1
            // 
            this.widgetScreen1.BackColor = System.Drawing.Color.Silver;
            this.widgetScreen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.widgetScreen1.Location = new System.Drawing.Point(0, 0);
            this.widgetScreen1.Name = "widgetScreen1";
            this.widgetScreen1.ScreenMode = ValnoLia.Client.Widgets.Core.Controls.WidgetScreen.WidgetScreenMode.AdminMode;
            this.widgetScreen1.Size = new System.Drawing.Size(732, 512);
            this.widgetScreen1.TabIndex = 0;
            // 
            // AdminScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 512);
            this.Controls.Add(this.widgetScreen1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AdminScreen";
            this.Text = "Welcome Screen Designer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdminScreen_FormClosing);
            this.Load += new System.EventHandler(this.AdminScreen_Load);
            this.ResumeLayout(false);

        }
    }
}
