using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	/// <summary>
	/// A thin red strip laid under an editor as an error underline. The forms keep it hidden;
	/// an editor's Tag names the line that ErrorHighlighter reveals, and ClearAllError hides
	/// every instance again.
	/// </summary>
	internal class ErrorLineControl : UserControl
	{
		public ErrorLineControl()
			: base()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ErrorLineControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Red;
			this.Name = "ErrorLineControl";
			this.Size = new System.Drawing.Size(150, 3);
			this.ResumeLayout(false);
		}
	}
}
