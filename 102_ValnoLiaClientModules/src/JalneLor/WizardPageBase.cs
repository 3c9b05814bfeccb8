/*
 * Base for pages hosted by JalneLorWizardForm. A page built with the wizard registers itself in
 * the wizard's pages table under its runtime type and keeps the wizard for navigation. Buttons
 * (default Next and Cancel) chooses the visible buttons, and HistoryEnabled decides whether Prev
 * can return to the page. The default click handling covers Prev, Cancel and Finish, while Next
 * and Retry do nothing here. ShowError places error icons with tooltips beside controls, and every
 * activation clears them.
 */
#region Using directives

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using LocalValueListButton = Infragistics.Win.Misc.UltraButton;
using LocalPictureBox = Infragistics.Win.UltraWinEditors.UltraPictureBox;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Localization;

#endregion

namespace ValnoLia.Client.Modules.JalneLor
{
	public class WizardPageBase : LocalizationUserControlBase
	{
		#region protected members
		protected JalneLorWizardForm wizardForm;
		internal JalneLorWizardButtons Buttons = JalneLorWizardButtons.Next | JalneLorWizardButtons.Cancel;
		internal bool HistoryEnabled = true;
		internal List<LocalPictureBox> errors = new List<LocalPictureBox>();
		#endregion
		#region constructor
		/// <summary>
		/// Leaves wizardForm null and registers nothing, so GetPage cannot find such an instance.
		/// </summary>
		public WizardPageBase()
		{
			InitializeComponent();
		}
		public WizardPageBase(JalneLorWizardForm wizard)
		{
			InitializeComponent();

			this.wizardForm = wizard;

			// Keyed by GetType(), so a derived page is found by its own type.
			wizard.pages.Add(this.GetType(), this);
		}
		#endregion
		public virtual void OnButtonClicked(JalneLorWizardButtons button)
		{

			if (button == JalneLorWizardButtons.Prev)
			{
				this.wizardForm.GoBack();
			}
			if (button == JalneLorWizardButtons.Cancel)
			{
				this.wizardForm.DialogResult = DialogResult.Cancel;
				this.wizardForm.Close();
			}

			if (button == JalneLorWizardButtons.Finish)
			{
				this.wizardForm.DialogResult = DialogResult.OK;
				this.wizardForm.Close();
			}
		}
		public void ClearErrors()
		{
			foreach (LocalPictureBox ctl in errors)
			{
				// Each icon's image was created for it in ShowError, so it is disposed along with
				// the icon.
				ctl.Parent.Controls.Remove(ctl);
				System.Drawing.Image icon = ctl.Image as System.Drawing.Image;
				ctl.Dispose();
				if (icon != null) icon.Dispose();
			}
			this.errors.Clear();
		}
		public LocalPictureBox GetErrorImage(Control ctl)
		{
			foreach (LocalPictureBox ctl2 in errors)
			{
				// Matches by reference on the Tag set in ShowError.
				if (ctl2.Tag == ctl) return ctl2;
			}
			return null;
		}
		/// <summary>
		/// One icon per control. A repeat call keeps the first message's tooltip and only shows it
		/// again. For a control at (10,20) that is 100 wide, the icon goes at (112,20).
		/// </summary>
		public void ShowError(Control ctl, string errorMessage)
		{
			LocalPictureBox img = this.GetErrorImage(ctl);
			if (img == null)
			{
				// Create Error Icon
				img = new LocalPictureBox();
				img.Image = ValnoLia.Documents.UI.Core.ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
				errors.Add(img);
				ctl.Parent.Controls.Add(img);
				img.Location = new System.Drawing.Point(ctl.Location.X + ctl.Width + 2, ctl.Location.Y);
				img.Size = new System.Drawing.Size(16, 16);
				img.Tag = ctl;

				Infragistics.Win.UltraWinToolTip.UltraToolTipInfo tip = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(errorMessage, Infragistics.Win.ToolTipImage.Error, "", Infragistics.Win.DefaultableBoolean.Default);
				this.toolTipManager.SetUltraToolTip(img, tip);
			}

			this.toolTipManager.ShowToolTip(img, img.PointToScreen(System.Drawing.Point.Empty));
		}
		public virtual void OnAfterActivate()
		{
			// Icons from an earlier visit are removed each time the page is shown.
			this.ClearErrors();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!(components == null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer Generated Code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Default;
			this.SuspendLayout();
			// 
			// WizardPageBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "WizardPageBase";
			this.ResumeLayout(false);

		}
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
		private System.ComponentModel.IContainer components;
		#endregion
	}
}
