using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Summary description for LegendControl.
	/// </summary>
	public class LegendControl : System.Windows.Forms.UserControl
	{
		#region Members

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion 

		#region Constructors

		/// <summary>
		/// Empty legend panel with a default size of 328 by 48; it adds no child controls of its
		/// own.
		/// </summary>
		public LegendControl():base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}
		#endregion 
		#region Methods

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.Name = "LegendControl";
			this.Size = new System.Drawing.Size(328, 48);

		}
		#endregion 
		#endregion  
	}
}
