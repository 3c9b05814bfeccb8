using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace MelreVex.Wireless.Windows.Controls {
	/// <summary>
	/// Summary description for FirstBigLetterTextBox.
	/// </summary>
	public class FirstBigLetterTextBox : System.Windows.Forms.TextBox 
	{
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#region Windows messages
		public const int WM_CHAR	= 0x0102;
		#endregion

		public FirstBigLetterTextBox() 
		{
			InitializeComponent();
		}

		#region Protected Methods
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )
				if(components != null)
					components.Dispose();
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
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (!this.DesignMode) 
			{
				// Only in WM_CHAR messages does WParam hold the typed character.
				char c = m.Msg == WM_CHAR ? (char)(int)m.WParam : '\0';
				// Only the first letter typed into an empty or whitespace-only box is upper-cased;
				// later letters are passed through as typed.
				if (m.Msg == WM_CHAR && char.IsLetter(c) && this.Text.Trim().Length == 0)
					m.WParam = (IntPtr)char.ToUpper(c);
			}
			base.WndProc (ref m);
		}
#endregion

    }
}
