#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
#endregion

namespace wireless.configuration.uip.Product
{
	/// <summary>
	/// Summary description for CheckBoxTextStatus.
	/// </summary>
	public class CheckBoxTextStatus : System.Windows.Forms.CheckBox
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stored text for a checked box; any other stored value, including null or empty, reads as
		/// unchecked.
		/// </summary>
		public const string Yes = "Y";
		public const string No = "N";
		private bool internalUpdate = false;

		public CheckBoxTextStatus()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.CheckedChanged += new EventHandler(this.CheckBoxTextStatus_CheckedChanged);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion


		/// <summary>
		/// Exposes the check state as "Y"/"N" text so it can be bound to a text setting.
		/// </summary>
		public string CheckStateText
		{
			get { return (this.Checked) ? "Y" : "N"; }
			set
			{
				// When the change came from the box itself, Checked already holds the value, so
				// only the change event is raised.
				if (!internalUpdate && this.Checked != (value == "Y"))
					this.Checked = (value == "Y") ? true : false;
				else
					OnCheckStateTextChanged();
			}
		}

		public event System.EventHandler CheckStateTextChanged;

		private void OnCheckStateTextChanged()
		{
			if (CheckStateTextChanged != null)
			{
				CheckStateTextChanged(this, new System.EventArgs());
			}
		}

		private void CheckBoxTextStatus_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Stops the setter from writing Checked again while handling a click. The finally
				// block clears the flag even if a subscriber throws.
				internalUpdate = true;
				this.CheckStateText = this.Checked ? "Y" : "N";
			}
			finally
			{
				internalUpdate = false;
			}
		}
	}
}
