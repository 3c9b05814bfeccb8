using MelreVex.Wireless.Client.Sales;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Infragistics.Win.UltraWinTabControl;

namespace ValnoLia.Client.PhoneChooser
{
    public class AccessoriesPage : UserControl
    {
        private IContainer components;
        private UltraPanel pnlButtons;
        private PhoneData phoneData;
        private PhChoiserAccessories AccessoriesPanel;
        private UltraPanel panelTopRight;
        private ImageButton btnNext;
        private ImageButton btnBack;
        private ImageButton btnStartOver;
        private WishListButton btnWishList;
        private UltraLabel label;

        public AccessoriesPage()
        {
            this.InitializeComponent();
        }

        private void btnStartOver_Click(object sender, EventArgs e)
        {
            if (this.Prev != null)
                this.Prev.TabControl.Tabs[0].Selected = true;
        }

        private void btnWishlist_Click(object sender, EventArgs e)
        {
            if (this.ParentForm != null && this.ParentForm.GetType() == typeof(PhoneChooserForm))
                ((PhoneChooserForm)this.ParentForm).btnWishList_Click(sender, e);
            else if (this.WishTab != null)
                this.WishTab.Selected = true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (this.Prev != null)
                this.Prev.Selected = true;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.WishItems.Add(this.CurrentItem);
            if (this.Next != null)
                this.Next.Selected = true;
        }

        private void AccessoriesChanged()
        {
            this.phoneData.populateAccessories();
        }

        internal UltraTab Prev { get; set; }

        internal UltraTab Next { get; set; }

        internal UltraTab WishTab { get; set; }

        internal CurrentItem CurrentItem { get; set; }

        internal List<CurrentItem> WishItems { get; set; }

        internal bool IsCustomerPhone { get; set; }

        internal void onSelected(bool forward)
        {
            int accessoryCount = this.WishItems.Where<CurrentItem>(ci => ci.Accessories != null).Select<CurrentItem, int>(ci => ci.Accessories.Count).Sum();
            int itemsCount = this.WishItems.Where<CurrentItem>(ci => ChooserMode.Accessories != ci.Mode).Count<CurrentItem>();
            this.btnWishList.Count = itemsCount + accessoryCount;
            this.phoneData.Step = 2;
            if (this.CurrentItem.Mode == ChooserMode.BYOD)
            {
                this.label.Appearance.Image = Properties.Resources.AccessoriesLabel;
                this.label.Size = this.label.ImageSize = new Size(365, 40);
            }
            else
            {
                this.label.Appearance.Image = Properties.Resources.navigation_short_accessories;
                this.label.Size = this.label.ImageSize = new Size(200, 40);
            }
            this.phoneData.CurrentItem = this.CurrentItem;
            this.phoneData.refreshData();
            if (this.CurrentItem.Accessories != null)
                return;
            if (this.AccessoriesPanel.CurrentItem != null)
                this.AccessoriesPanel.CurrentItem.ServicePlanID = -1;
            this.AccessoriesPanel.IsCustomerPhone = ChooserMode.Accessories == this.CurrentItem.Mode;
            this.AccessoriesPanel.CurrentItem = this.CurrentItem;
            this.AccessoriesPanel.refreshData();
            this.AccessoriesPanel.PageChanged(0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            UltraLabel ultraLabel1 = new UltraLabel();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            new ComponentResourceManager(typeof(AccessoriesPage));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.label = new UltraLabel();
            this.pnlButtons = new UltraPanel();
            this.btnStartOver = new ImageButton();
            this.btnNext = new ImageButton();
            this.btnBack = new ImageButton();
            this.panelTopRight = new UltraPanel();
            this.btnWishList = new WishListButton();
            this.AccessoriesPanel = new PhChoiserAccessories();
            this.phoneData = new PhoneData();
            this.pnlButtons.ClientArea.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartOver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            this.panelTopRight.ClientArea.SuspendLayout();
            this.panelTopRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnWishList)).BeginInit();
            this.SuspendLayout();
            appearance1.BackColor = Color.FromArgb(90, 128, 162);
            ultraLabel1.Appearance = appearance1;
            ultraLabel1.Dock = DockStyle.Bottom;
            ultraLabel1.Location = new Point(0, 51);
            ultraLabel1.Name = "bvlTop_Bottom";
            ultraLabel1.Size = new Size(994, 1);
            ultraLabel1.TabIndex = 4;
            appearance2.BackColor = Color.Transparent;
            appearance2.Image = (object)Properties.Resources.AccessoriesLabel;
            this.label.Appearance = appearance2;
            this.label.ImageSize = new Size(365, 40);
            this.label.Location = new Point(30, 6);
            this.label.Name = "label";
            this.label.Size = new Size(365, 40);
            this.label.TabIndex = 5;
            appearance3.BackColor = Color.FromArgb(20, 37, 65);
            appearance3.BackColor2 = Color.FromArgb(66, 91, 122);
            appearance3.BackGradientStyle = GradientStyle.Vertical;
            this.pnlButtons.Appearance = appearance3;
            this.pnlButtons.ClientArea.Controls.Add((Control)this.btnStartOver);
            this.pnlButtons.ClientArea.Controls.Add((Control)this.btnNext);
            this.pnlButtons.ClientArea.Controls.Add((Control)this.btnBack);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Location = new Point(0, 515);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(994, 71);
            this.pnlButtons.TabIndex = 32;
            this.btnStartOver.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnStartOver.BackColor = Color.Transparent;
            this.btnStartOver.DialogResult = DialogResult.None;
            this.btnStartOver.DownImage = (Image)Properties.Resources.start_over_pressed;
            this.btnStartOver.HoverImage = (Image)Properties.Resources.start_over_hover;
            this.btnStartOver.Location = new Point(12, 21);
            this.btnStartOver.Name = "btnStartOver";
            this.btnStartOver.NormalImage = (Image)Properties.Resources.start_over;
            this.btnStartOver.Size = new Size(120, 28);
            this.btnStartOver.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnStartOver.TabIndex = 33;
            this.btnStartOver.TabStop = false;
            this.btnStartOver.Click += new EventHandler(this.btnStartOver_Click);
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNext.BackColor = Color.Transparent;
            this.btnNext.DialogResult = DialogResult.None;
            this.btnNext.DownImage = (Image)Properties.Resources.add_to_wish_list_pressed;
            this.btnNext.HoverImage = (Image)Properties.Resources.add_to_wish_list_hover;
            this.btnNext.Location = new Point(834, 21);
            this.btnNext.Name = "btnNext";
            this.btnNext.NormalImage = (Image)Properties.Resources.add_to_wish_list;
            this.btnNext.Size = new Size(148, 28);
            this.btnNext.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnNext.TabIndex = 32;
            this.btnNext.TabStop = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnBack.BackColor = Color.Transparent;
            this.btnBack.DialogResult = DialogResult.None;
            this.btnBack.DownImage = (Image)Properties.Resources.back_button_pressed;
            this.btnBack.HoverImage = (Image)Properties.Resources.back_button_hover;
            this.btnBack.Location = new Point(700, 21);
            this.btnBack.Name = "btnBack";
            this.btnBack.NormalImage = (Image)Properties.Resources.back_button;
            this.btnBack.Size = new Size(120, 28);
            this.btnBack.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnBack.TabIndex = 31;
            this.btnBack.TabStop = false;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            appearance4.BackColor = Color.FromArgb(20, 37, 65);
            appearance4.BackColor2 = Color.FromArgb(66, 91, 122);
            appearance4.BackGradientStyle = GradientStyle.Vertical;
            this.panelTopRight.Appearance = appearance4;
            this.panelTopRight.ClientArea.Controls.Add((Control)this.btnWishList);
            this.panelTopRight.ClientArea.Controls.Add((Control)this.label);
            this.panelTopRight.ClientArea.Controls.Add((Control)ultraLabel1);
            this.panelTopRight.Dock = DockStyle.Top;
            this.panelTopRight.Location = new Point(0, 0);
            this.panelTopRight.Name = "panelTopRight";
            this.panelTopRight.Size = new Size(994, 52);
            this.panelTopRight.TabIndex = 35;
            this.btnWishList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnWishList.BackColor = Color.Transparent;
            this.btnWishList.DialogResult = DialogResult.None;
            this.btnWishList.DownImage = (Image)Properties.Resources.shopcart;
            this.btnWishList.HoverImage = (Image)Properties.Resources.shopcart;
            this.btnWishList.Location = new Point(769, 12);
            this.btnWishList.Font = new Font("Arial", 10f);
            this.btnWishList.Name = "btnWishList";
            this.btnWishList.NormalImage = (Image)Properties.Resources.shopcart;
            this.btnWishList.Size = new Size(218, 28);
            this.btnWishList.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnWishList.TabIndex = 28;
            this.btnWishList.TabStop = false;
            this.btnWishList.Click += new EventHandler(this.btnWishlist_Click);
            this.AccessoriesPanel.AutoSize = true;
            this.AccessoriesPanel.Dock = DockStyle.Fill;
            this.AccessoriesPanel.Location = new Point(320, 52);
            this.AccessoriesPanel.Name = "AccessoriesPanel";
            this.AccessoriesPanel.Padding = new Padding(20, 0, 0, 0);
            this.AccessoriesPanel.Size = new Size(674, 463);
            this.AccessoriesPanel.TabIndex = 34;
            this.AccessoriesPanel.OnAccessorieSelected += new OnDataChanged(this.AccessoriesChanged);
            this.phoneData.BackColor = Color.Transparent;
            this.phoneData.Dock = DockStyle.Left;
            this.phoneData.Location = new Point(0, 52);
            this.phoneData.Name = "phoneData";
            this.phoneData.Padding = new Padding(38, 38, 0, 0);
            this.phoneData.Size = new Size(320, 463);
            this.phoneData.TabIndex = 33;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add((Control)this.AccessoriesPanel);
            this.Controls.Add((Control)this.phoneData);
            this.Controls.Add((Control)this.pnlButtons);
            this.Controls.Add((Control)this.panelTopRight);
            this.Name = nameof(AccessoriesPage);
            this.Size = new Size(994, 586);
            this.pnlButtons.ClientArea.ResumeLayout(false);
            this.pnlButtons.ClientArea.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnStartOver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            this.panelTopRight.ClientArea.ResumeLayout(false);
            this.panelTopRight.ClientArea.PerformLayout();
            this.panelTopRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnWishList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
