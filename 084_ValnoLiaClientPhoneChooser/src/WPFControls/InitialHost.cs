/*
 * Wraps the WPF InitialPage in a Windows Forms ElementHost so the start page can sit inside a
 * WinForms screen. The constructor builds the host and page first, then subscribes to the page's
 * four click events, and each one is re-raised as the matching On event. Clicks therefore travel
 * from the WPF button to the page event, then to this host's event, and then to the WinForms
 * subscriber. The internal properties only store tab, item, wish-list and data-provider references
 * that other code sets; nothing in this class reads them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using Infragistics.Win.UltraWinTabControl;
using System.Windows.Media;
using System.Windows.Forms.Integration;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValnoLia.Client.PhoneChooser.WPFControls
{
    public class InitialHost : UserControl
    {
        #region -- Constructors -------------------------------------------------
        public InitialHost()
        {
            // This must run before the subscriptions below, because initialPage is created inside
            // InitializeComponent and is null until then.
            InitializeComponent();

            initialPage.WishList_Click += new EventHandler(WishList_Click);
            initialPage.Phone_Click += new EventHandler(Phone_Click);
            initialPage.PhoneAccessories_Click += new EventHandler(PhoneAccessories_Click);
            initialPage.Accessories_Click += new EventHandler(Accessories_Click);
        }
        #endregion

        #region -- Methods ------------------------------------------------------
        #endregion

        #region -- Properties ---------------------------------------------------
        internal UltraTab Prev { get; set; }
        internal UltraTab Next { get; set; }
        internal UltraTab WishTab { get; set; }
        internal CurrentItem CurrentItem { get; set; }
        internal List<CurrentItem> WishItems { get; set; }
        internal DataProvider DataProvider { get; set; }
        #endregion

        #region -- EventProperties ----------------------------------------------
        [BrowsableAttribute(true)]
        public event EventHandler OnWishList_Click;
        [BrowsableAttribute(true)]
        public event EventHandler OnPhone_Click;
        [BrowsableAttribute(true)]
        public event EventHandler OnPhoneAccessories_Click;
        [BrowsableAttribute(true)]
        public event EventHandler OnAccessories_Click;
        #endregion

        #region -- Events -------------------------------------------------------
        /// <summary>
        /// The sender is still the WPF button from the page, not this host, so subscribers receive
        /// the original source.
        /// </summary>
        private void WishList_Click(object sender, EventArgs e)
        {
            if (OnWishList_Click != null) OnWishList_Click(sender, e);
        }

        private void Phone_Click(object sender, EventArgs e)
        {
            if (OnPhone_Click != null) OnPhone_Click(sender, e);
        }

        private void PhoneAccessories_Click(object sender, EventArgs e)
        {
            if (OnPhoneAccessories_Click != null) OnPhoneAccessories_Click(sender, e);
        }

        private void Accessories_Click(object sender, EventArgs e)
        {
            if (OnAccessories_Click != null) OnAccessories_Click(sender, e);
        }
        #endregion

        #region -- Code ---------------------------------------------------------
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost host;
        private InitialPage initialPage;

        /// <summary>
        /// The components field is never assigned here, so only the base cleanup runs, and WinForms
        /// base disposal also disposes child controls such as host.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Host and control share the size 994x613, and Dock Fill keeps the ElementHost covering
        /// the whole control after resizes. AutoScaleMode None stops font-based rescaling of that
        /// layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.host = new System.Windows.Forms.Integration.ElementHost();
            this.initialPage = new InitialPage();
            this.SuspendLayout();
            // 
            // host
            // 
            this.host.Dock = System.Windows.Forms.DockStyle.Fill;
            this.host.Location = new System.Drawing.Point(0, 0);
            this.host.Name = "host";
            this.host.Size = new System.Drawing.Size(994, 613);
            this.host.TabIndex = 0;
            this.host.Child = this.initialPage;
            // 
            // InitialHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.host);
            this.Name = "InitialHost";
            this.Size = new System.Drawing.Size(994, 613);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
