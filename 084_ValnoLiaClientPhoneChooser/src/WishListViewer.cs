/*
 * A top-most form derived from WirelessBaseForm that shows a wish list by hosting one
 * WishListScreenControl that fills its client area. The form keeps no list of its own: the
 * WishItems property and the list constructor both read and write straight through to the screen
 * control. The control has to be created before InitializeComponent, because that method sets its
 * layout and adds it to Controls.
 */
using System.Collections.Generic;
using WirelessClient;

namespace ValnoLia.Client.PhoneChooser
{
	public class WishListViewer : WirelessBaseForm
	{
		#region -- Fields -------------------------------------------------------
		#region - Property Fields -
		#endregion
		#region - Non-Property Fields -
		WishListScreenControl wishListScreenControl;
		#endregion
		#endregion
		
		#region -- Constructors -------------------------------------------------
		public WishListViewer()
		{
			wishListScreenControl = new WishListScreenControl();

			InitializeComponent();

			// Outside the designer, the form uses the application main form's icon.
			if (!this.DesignMode)
			{
				this.Icon = ApplicationClient.ApplicationMainForm.Icon;	
			}

		}

		/// <summary>
		/// This constructor chains to the default one first, so the screen control exists before
		/// the list is assigned to it.
		/// </summary>
		public WishListViewer(List<CurrentItem> WishItems) : this()
		{
			wishListScreenControl.WishItems = WishItems;
		}
		#endregion

		#region -- Methods ------------------------------------------------------
		#endregion

		#region -- Properties ---------------------------------------------------
		public List<CurrentItem> WishItems
		{
			get
			{
				return wishListScreenControl.WishItems;
			}
			set
			{
				wishListScreenControl.WishItems = value;
			}
		}
		#endregion

		#region -- Other Code ---------------------------------------------------
		#endregion

		#region -- Component Designer generated code ----------------------------
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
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
		/// WishItems is set to null here, so the parameterless constructor leaves no list until a
		/// caller assigns one. Each SetChildIndex call moves a control to index 0, so btnAccept
		/// from the base form ends up in front of the filling screen control.
		/// </summary>
		private void InitializeComponent()
		{
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.SuspendLayout();
            // 
            // wishListScreenControl
            // 
            this.wishListScreenControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wishListScreenControl.Location = new System.Drawing.Point(0, 0);
            this.wishListScreenControl.Name = "wishListScreenControl";
            this.wishListScreenControl.Size = new System.Drawing.Size(790, 613);
            this.wishListScreenControl.TabIndex = 1;
            this.wishListScreenControl.WishItems = null;
            // 
            // WishListViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(790, 613);
            this.Controls.Add(this.wishListScreenControl);
            this.MinimumSize = new System.Drawing.Size(790, 640);
            this.Name = "WishListViewer";
            this.ShowInTaskbar = false;
            this.Text = "Phone Finder";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.wishListScreenControl, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.ResumeLayout(false);

		}


		#endregion
	}
}
