/*
 * A single-line text box that enforces a FieldConstraintAttribute: OnKeyPress swallows typed
 * characters outside AllowedChars, and WndProc intercepts WM_PASTE so pasted text is filtered and
 * trimmed to MaxLength. Escape raises EscapeFired and Return or Tab raises NextControlFired.
 * AcceptChanges stores the current text so that Rollback can restore it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;

namespace MelreVex.Wireless.UIP
{
	public class FieldConstraintTextBox : TextBox
	{
		/// <summary>
		/// Backspace is exempt from filtering; casting KeyChar to Keys compares char codes, so '\b'
		/// (8) matches Keys.Back (8).
		/// </summary>
		private static ArrayList ignoreKeys = new ArrayList(new Keys[]{Keys.Back});

		private FieldConstraintAttribute _attribute;

		public const int WM_NOTIFY = 0x4E;
		public const int WM_KEYDOWN = 0x100;
		public const int WM_CHAR = 0x102;
		public const int WM_PASTE = 0x302;

		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		internal static extern int ToAscii(int uVirtKey, int uScanCode, byte[] lpKeyState,ref int lpChar,int uFlags);
		[DllImport("user32.dll", ExactSpelling=true, CharSet=CharSet.Auto)]
		internal static extern int GetKeyboardState(byte[] keystate);
		[DllImport("user32.dll", ExactSpelling=true, CharSet=CharSet.Auto)]
		internal static extern short GetKeyState(int virtKey);

		private const int VK_LSHIFT = 0xA0;
		private const int VK_RSHIFT = 0xA1;
		private const int VK_LCONTROL = 0xA2;
		private const int VK_RCONTROL = 0xA3;
		private const int VK_LMENU = 0xA4;
		private const int VK_RMENU = 0xA5;

		#region EscapeFired(event)
		
		public event EventHandler EscapeFired;

		private void OnEscapeFired()
		{
			if(EscapeFired != null)
				EscapeFired(this,new EventArgs());
		}
		#endregion 

		/// <summary>
		/// MaxLength is copied only when positive, so 0 leaves the TextBox default in place; the
		/// attribute must be non-null because it is read here.
		/// </summary>
		public FieldConstraintTextBox(FieldConstraintAttribute attribute)
		{
			this.Multiline = false;
			_attribute = attribute;
			if(_attribute.MaxLength > 0)
			{
				this.MaxLength = _attribute.MaxLength;
			}
		}
		
		public FieldConstraintTextBox()
		{
			this.Multiline = false;
			_attribute = new FieldConstraintAttribute();
			if(_attribute.MaxLength > 0)
			{
				this.MaxLength = _attribute.MaxLength;
			}
		}

		public FieldConstraintAttribute FieldConstraint
		{
			get
			{
				return _attribute;
			}
			set
			{
				// A null assignment becomes a default attribute, so later reads of AllowedChars
				// and MaxLength never meet null.
				if(value == null)
					value = new FieldConstraintAttribute();
				_attribute = value;
				OnFieldConstraintChanged();
			}
		}

		private void OnFieldConstraintChanged()
		{
			this.MaxLength = _attribute.MaxLength;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			
			// An empty AllowedChars turns filtering off; with "0123456789", typing 'a' gives
			// IndexOf -1, so Handled is set and base is skipped.
			if(_attribute.AllowedChars.Length > 0)
			{
				if(!ignoreKeys.Contains((Keys)e.KeyChar) && !char.IsControl(e.KeyChar))
				{
					if(_attribute.AllowedChars.IndexOf(e.KeyChar.ToString()) == -1)
					{
						e.Handled = true;
						return;
					}
				}					
				
			}
			base.OnKeyPress (e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// KeyData includes modifiers, so Shift+Tab or Ctrl+Return match nothing here; base
			// still runs after either event.
			if(e.KeyData == Keys.Escape)
			{
				this.OnEscapeFired();
			}
			if(e.KeyData == Keys.Return || e.KeyData == Keys.Return || e.KeyData == Keys.Tab)
			{
				this.OnNextContolFired();
			}
			base.OnKeyDown (e);
		}

		#region NextControlFired(event)
		
		public event EventHandler NextControlFired;
		
		private void OnNextContolFired()
		{
			if(NextControlFired != null)
				NextControlFired(this,new EventArgs());
		}
		#endregion 

		protected override void WndProc(ref Message m)
		{
			if(m.Msg == WM_PASTE)
			{
				// Base is skipped only when OnPaste inserted or refused the text itself, so the
				// native paste doesn't insert a second copy.
				if(OnPaste(ref m))
					return;
			}
			base.WndProc (ref m);
		}

		/// <summary>
		/// Returns false, which lets the native paste run, when the clipboard holds no string or
		/// AllowedChars is empty.
		/// </summary>
		private bool OnPaste(ref Message m)
		{
			IDataObject dataObject = Clipboard.GetDataObject();

			if(dataObject == null)
				return false;

			if(dataObject.GetDataPresent(DataFormats.StringFormat))
			{
				
				string pastedString = dataObject.GetData(DataFormats.StringFormat) as string;
				if(pastedString!=null)
				{
					if(_attribute.AllowedChars.Length > 0)
					{
						StringBuilder _sb = new StringBuilder(pastedString.Length);

						for(int i=0;i<pastedString.Length;i++)
						{
							if(_attribute.AllowedChars.IndexOf(pastedString[i].ToString()) != -1)
							{
								_sb.Append(pastedString[i].ToString());
							}
						}
						string filteredString = _sb.ToString();

						if(_attribute.MaxLength > 0)
						{
							// Example: Text "12345" with 2 characters selected, MaxLength 6 and
							// filtered "7890": 5-2+4=7 exceeds 6, charsAllowed=3, so "789" is
							// inserted; with no room left the paste is dropped but still reported
							// as handled.
							if(this.Text.Length - this.SelectionLength + filteredString.Length > _attribute.MaxLength)
							{
								int charsAllowed = _attribute.MaxLength - (this.Text.Length - this.SelectionLength);
								if(charsAllowed <= 0)
								{
									return true;

								}
								int length = Math.Min(charsAllowed,filteredString.Length);
								filteredString = filteredString.Substring(0,length);

							}
						}



						this.Text = this.Text.Remove(this.SelectionStart,this.SelectionLength).Insert(this.SelectionStart,filteredString);
						// The caret moves to the end of the whole text, not just after the
						// inserted part.
						this.SelectionStart = this.Text.Length;
						this.SelectionLength = 0;
						return true;

					}

				}

			}
			return false;
		}

		#region IsEmpty(property)
		
		public bool IsEmpty
		{
			get
			{
				// Whitespace-only text counts as empty.
				return this.Text.Trim().Length == 0;
			}
		}
		#endregion 

		/// <summary>
		/// Starts empty, so Rollback before any AcceptChanges clears the box.
		/// </summary>
		private string prevValue = String.Empty;

		public void AcceptChanges()
		{
			prevValue = this.Text;
		}

		public void Rollback()
		{
			this.Text = prevValue;
		}

	}
}
