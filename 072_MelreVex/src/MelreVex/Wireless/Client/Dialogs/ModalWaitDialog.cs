using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Dialogs
{
	/// <summary>
	/// Summary description for ModalWaitDialog.
	/// </summary>
	public class ModalWaitDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Designer setup only. The form is an empty 300 by 300 window with no controls or wait
		/// logic of its own.
		/// </summary>
		public ModalWaitDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is created in InitializeComponent, so it is disposed here when disposing
			// is true.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "ModalWaitDialog";
		}
		#endregion
	}
}
