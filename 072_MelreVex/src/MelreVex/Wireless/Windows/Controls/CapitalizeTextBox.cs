using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MelreVex.Wireless.Windows.Controls
{
	/// <summary>
	/// Text box that capitalizes the first letter of each word.
	/// </summary>
	public class CapitalizeTextBox : System.Windows.Forms.TextBox
	{
		/// <summary>
		///Required designer variable
		/// </summary>
		private System.ComponentModel.Container components = null;
		public const int WM_CHAR = 258;

		/// <summary>
		/// Constructor
		/// </summary>
		public CapitalizeTextBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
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
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Upper-cases a typed letter at the start of a word
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			// WParam is read before the message type is checked, and is only used when the message
			// is WM_CHAR.
			char chr = (char)m.WParam.ToInt64();	

			if (m.Msg == WM_CHAR && char.IsLetter(chr))
			{
				// An empty or blank box means the first letter starts the text, so it is
				// capitalised.
				if (this.Text.Trim().Length == 0) 
				{ 
					m.WParam = new IntPtr((int)char.ToUpper(chr)); 
				}
				else
				{
					// Grab the location of the cursor
					int insrtPtr = this.SelectionStart;
					
					// Check if the start char of the word
					int index = GetWordIndex(insrtPtr);

					// Only a cursor at the start of a space-separated word capitalises; typing
					// inside a word does not.
					if (index != -1)
					{
						m.WParam = new IntPtr((int)char.ToUpper(chr));
					}
				}
			}


			base.WndProc(ref m);
		}

		/// <summary>
		/// Returns the position if it is the start of a word, otherwise -1
		/// </summary>
		/// <param name="insertPoint"></param>
		/// <returns></returns>
		private int GetWordIndex(int insertPoint)
		{
			// Parse all the words in the control
			string[] words = this.Text.Split(new char [] {' '});

			// This is the index of the word based on the parse
			int index = 0;

			// Word starts are found from lengths plus one separator each; for "ab cd" they are 0
			// and 3, and other whitespace does not separate words.
			for (int i = 0; i < words.Length; i++)
			{
				// Grab the next index
				int oldIndex = index;
				
				// Get the sum of the text + the current word
				index += words[i].Length;

				// Check if the start of the word
				if (oldIndex == insertPoint)
				{
					index = oldIndex;
					return index;
				}

				// Add in the space
				index++;
			}

			return -1;
		}
	}
}
