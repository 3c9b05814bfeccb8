/*
 * A user control sized 484 by 76 with no child controls of its own; explicit disposal releases the
 * designer container, if one exists, before base cleanup.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MelreVex.Wireless.UIP
{
	public class DateRangeControl : System.Windows.Forms.UserControl
	{
		#region Members

		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructors

		public DateRangeControl()
		{
			InitializeComponent();
		} 

		#endregion

		#region Methods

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

		private void InitializeComponent()
		{
			this.Name = "DateRangeControl";
			this.Size = new System.Drawing.Size(484, 76);
		} 

		#endregion 

		#endregion 
	}
}
