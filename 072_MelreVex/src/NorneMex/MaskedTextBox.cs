/*
 * A TextBox that filters keystrokes and reformats its text according to the Mask chosen through
 * Masked. KeyPress hands each key to a per-mask handler that either lets the TextBox insert it, or
 * appends the digit and any delimiter itself and sets e.Handled. The handlers share digitPos and
 * DelimitNumber, reset when all text is selected. The Text setter turns raw digit strings into
 * display form, and Number and Currency read them back through stripnumbers. Leave checks the
 * finished text and sets ErrorProvider messages; for DateOnly the result is kept for isValid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace NorneMex
{
	public class MaskedTextBox : TextBox
	{

		/// <summary>
		/// Written only by the DateOnly branch of OnLeave; stays true under every other mask.
		/// </summary>
		private bool v_is_valid_entry = true; 

		// properties
		private Mask maskProperty;
		
		public Mask Masked
		{
			get { return maskProperty; }
			set
			{
				maskProperty = value;
				this.Text="";   // clear the text
			}
		}

		/// <summary>
		/// digitPos counts digits typed in the current group and DelimitNumber the delimiters
		/// placed so far; the Mask handlers below all share both.
		/// </summary>
		private int digitPos;
		private int DelimitNumber;
		private ErrorProvider errorProvider1;
		private System.ComponentModel.Container components = null;

		// private methods

		private string stripnumbers(string text)
		{
			string numlist = "0123456789";
			string n = "";
			char[] ch = text.ToCharArray();

			for (int i = 0; i < ch.Length; i++)
			{
				if (numlist.IndexOf(ch[i]) >= 0)
				{
					n += ch[i].ToString();
				}
			}

			// Sign comes from the display form: a leading '-' or text wrapped in parentheses, as
			// ConvertToCurrency writes negatives, so "($ 12.34 )" gives "-1234". Callers check
			// that Text is not empty first, since ch[0] needs one character.
			if ((ch[0]=='-') || (ch[0]=='(' && ch[Text.Length-1] == ')'))
			{
				n = "-" + n;
			}
			return n;
		}


		/// <summary>
		/// amount is in cents. Padding to three digits keeps one digit before the point: 5 becomes
		/// "005" and "$ 0.05", -1234 becomes "($ 12.34 )".
		/// </summary>
		private string ConvertToCurrency(long amount)
		{
			string tempstr = "";
			
			if (amount<0)
			{
				string astr = Convert.ToString(amount * -1).PadLeft(3,'0');
				tempstr = "($ " + astr.Insert(astr.Length-2,".") + " )";
			}
			else
			{
				string astr = Convert.ToString(amount).PadLeft(3,'0');
				tempstr = "$ " + astr.Insert(astr.Length-2,".");
			}
			return tempstr;
		}


		public long Number
		{
			get
			{
				if (this.Text.Length>0)
				{
					string number = stripnumbers(this.Text);
					// DateOnly text mm/dd/yyyy strips to eight digits mmddyyyy, returned reordered
					// as the number yyyymmdd; any other digit count returns 0.
					if (this.Masked == Mask.DateOnly)
					{
						if (number.Length != 8)
						{
							return 0;
						}
						else
						{
							return (Convert.ToInt64(number.Substring(4,4) + 
								number.Substring(0,2) + number.Substring(2,2)));
						}
					}
					else
					{
						// Other masks return all digits as one number, so "000-123-4567" gives
						// 1234567; no digits gives 0.
						if (number != string.Empty)
						{
							return (Convert.ToInt64(number));
						}
						else 
					{
							return 0;
						}
					}
				}
				else
				{
					return 0;
				}
			}
		}

		public object Currency
		{
			get	
			{
				if (this.Text.Length == 0)
				{
					return null;
				}
				if (this.Masked != Mask.Currency) 
				{
					return null;
				}
				string number = stripnumbers(this.Text);

				try
				{
					// Display digits are cents: "$ 12.34" strips to "1234" and returns 12.34 as a
					// boxed double; a failed parse returns null, as do empty text and other masks.
					return (Convert.ToDouble(number)/100);
				}
				catch
				{
					return null;
				}
			}

			set	
			{
				try
				{
					// The amount is rounded to whole cents: 12.344 gives 1234 and "$ 12.34". Writing
					// base.Text skips the Text setter's formatting.
					long n = (long)Math.Round(Convert.ToDouble(value) * 100);
					base.Text = ConvertToCurrency(n);
				}
				catch
				{
					base.Text = "";
				}
			}
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				string str = value;
				// The string "0" is stored as empty text under every mask.
				if (str.Equals("0"))
				{
					str = "";
				}
				if (str != "")
				{
					switch (this.Masked)
					{
						case Mask.DateOnly:
							
							// Rewrites exactly eight digits yyyymmdd between word boundaries as
							// mm/dd/yyyy; input that does not match is kept unchanged by
							// Regex.Replace.
							base.Text = Regex.Replace(str,@"\b(?<year>\d{4})(?<month>\d{2})(?<date>\d{2})\b",
								"${month}/${date}/${year}");
						
							break;

						case Mask.PhoneWithArea:
							// Short numbers are left-padded to ten digits first: "1234567" becomes
							// "0001234567" and then "000-123-4567".
							str = str.PadLeft(10, '0');
							base.Text = Regex.Replace(str,@"\b(?<area>\d{3})(?<numberOne>\d{3})(?<numberTwo>\d{4})\b",
								"${area}-${numberOne}-${numberTwo}");
						
							break;
						case Mask.SSN:
							base.Text = value;
						
							break;
						case Mask.TaxID:
							// Padded to nine digits: "1234567" becomes "001234567" and then
							// "00-1234567".
							str = str.PadLeft(9, '0');
							base.Text = Regex.Replace(str,@"\b(?<series>\d{2})(?<number>\d{7})\b",
								"${series}-${number}");

							break;

						case Mask.Currency:
							try
							{
								// Rounded to whole cents like the Currency setter; text that is
								// not a number leaves the box empty.
								long n = (long)Math.Round(Convert.ToDouble(str) * 100);
								base.Text = ConvertToCurrency(n);
							}
							catch
							{
								base.Text = "";
							}
        
							break;

						default:

							base.Text = str;
							break;
					}
				}


				else
				{
					base.Text = str;
				}
			}
		}


		public MaskedTextBox () 
		{
			InitializeComponent();

			if (this.Masked != Mask.NONE)
			{
				this.maskProperty = this.Masked;
			}
		}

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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.errorProvider1 = new ErrorProvider(this.components);
			this.errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			
			// events
			this.KeyPress +=new KeyPressEventHandler(this.OnKeyPress);
			this.Leave +=new EventHandler(this.OnLeave);
		}

		private void OnKeyPress(object sender, KeyPressEventArgs e) 
		{
			MaskedTextBox maskedTB = (MaskedTextBox) sender;

			// SSN and any mask not listed apply no key filter, so every key reaches the TextBox.
			switch (maskProperty)
			{
				case Mask.DateOnly:
					maskedTB.MaskDate(e);
					break;

				case Mask.PhoneWithArea:
					// The first dash goes after 3 digits and the second after 3 more, giving
					// xxx-xxx-xxxx.
					maskedTB.MaskPhoneSSN(e, 3, 3);
					break;
				case Mask.IpAddress:
					maskedTB.MaskIpAddr(e);
					break;
				case Mask.TaxID:
					maskedTB.MaskTaxID(e, 2);
					break;
				case Mask.Decimal:
					maskedTB.MaskDecimal(e);
					break;
				case Mask.Digit:
					maskedTB.MaskDigit(e);
					break;
				case Mask.Currency:
					maskedTB.MaskCurrency(e);
					break;
				case Mask.SSN:
					break;
				
			}
		}
	
		// select all the text when the focus goes to textbox
		protected override void OnGotFocus(EventArgs e)
		{
			this.SelectAll();
			base.OnGotFocus (e);
		}

		private void OnLeave(object sender, EventArgs e)
		{
			MaskedTextBox maskedTB = (MaskedTextBox) sender;
			short i = 0;	
			int n = 0;	

			switch(this.maskProperty)
			{
				case Mask.Currency:
					if (maskedTB.Text.Length > 0)
					{
						try
						{
							// Scales the digits to cents by how many characters follow the point:
							// none, or no point, multiplies by 100, one by 10, two by 1. "12.5"
							// gives 125, then 1250, and Text = "12.5" is reformatted by the Text
							// setter to "$ 12.50".
							long number = Convert.ToInt64(stripnumbers(maskedTB.Text));
							if (maskedTB.Text.IndexOf('.') == -1)
							{
								number *= 100;
							}
							else if (maskedTB.Text.Length - maskedTB.Text.IndexOf('.') == 1)
							{
								number *= 100;
							}
							else if (maskedTB.Text.Length - maskedTB.Text.IndexOf('.') == 2)
							{
								number *= 10;
							}
							maskedTB.Text = Convert.ToString(number/100d); 
						}
						catch 
						{
							maskedTB.Text = "";
						}
					}
					break;
				case Mask.DateOnly:

					// Not anchored, so mm/dd/yyyy anywhere in the text passes; empty text counts
					// as valid.
					Regex re = new Regex(@"\d{2}/\d{2}/\d{4}");

					if (!re.IsMatch(maskedTB.Text)
						&& maskedTB.Text.Length > 0)
					{
						this.errorProvider1.SetError(this, "Date is not valid; mm/dd/yyyy");
						this.v_is_valid_entry = false;
					}
					else
						this.v_is_valid_entry = true;

					break;

				case Mask.PhoneWithArea:
					Regex phone = new Regex(@"\d{3}-\d{3}-\d{4}");

					if (!phone.IsMatch(maskedTB.Text)
						&& maskedTB.Text.Length > 0)
					{
						this.errorProvider1.SetError(this, "Phone number is not valid; xxx-xxx-xxxx");
					}
					break;
				
				case Mask.IpAddress:

					// Counts dots and stops at the first pair of adjacent dots; fewer than three
					// dots or a trailing dot is also reported below.
					for (n = 0; n < maskedTB.Text.Length; n++)
					{
						if (maskedTB.Text[n] == '.')
						{
							i += 1;

							if ((n+1 < maskedTB.Text.Length) 
								&& (maskedTB.Text[n+1] == '.'))
							{
								this.errorProvider1.SetError(this, "IP Address is not valid; x??.x??.x??.x??");
								break;
							}
						}
					}
					if (i < 3 || maskedTB.Text[maskedTB.Text.Length-1] == '.')
					{
						this.errorProvider1.SetError(this, "IP Address is not valid; x??.x??.x??.x??");
					}
					break;

				case Mask.TaxID:

					Regex tax = new Regex(@"\d{2}-\d{7}");
					if (!tax.IsMatch(maskedTB.Text)
						&& maskedTB.Text.Length > 0)
					{
						this.errorProvider1.SetError(this, "TaxID is not valid; xx-xxxxxxx");
					}
					break;

				
			}
		}

		private void MaskCurrency(KeyPressEventArgs e)
		{
			// Character 8 is Backspace; accepted keys also clear any earlier error message.
			if (Char.IsDigit (e.KeyChar) 
				|| e.KeyChar == 8 
				|| e.KeyChar == '-' 
				|| e.KeyChar == '.')
			{
				errorProvider1.SetError(this, "");
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
				errorProvider1.SetError(this, "Only valid for Digit");
			}
		}


		private void MaskDigit(KeyPressEventArgs e)
		{
			if (Char.IsDigit (e.KeyChar) 
				|| e.KeyChar == 8 )
			{
				errorProvider1.SetError(this, "");
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
				errorProvider1.SetError(this, "Only valid for Digit");
			}
		}

		private void MaskDecimal(KeyPressEventArgs e)
		{
			if (Char.IsDigit (e.KeyChar) 
				|| e.KeyChar == '.'
				|| e.KeyChar == 8)
			{
				e.Handled = false;
				errorProvider1.SetError(this, "");
			}
			else
			{
				e.Handled = true;
				errorProvider1.SetError(this, "Only valid for Digit and dot");
			}
		}

		private void MaskDate(KeyPressEventArgs e)
		{
			int len = this.Text.Length;
			// index is the last '/' or -1 before the first one; len is the length before this key
			// is inserted.
			int index = Text.LastIndexOf("/");
	

			// Typing over fully selected text starts a new date: counters and text are reset.
			if (this.SelectedText == this.Text)
			{
				index = -1;
				digitPos = 0;
				DelimitNumber = 0;
                this.Text = "";
			}

			if (Char.IsDigit (e.KeyChar) || e.KeyChar == '/'|| e.KeyChar == 8 )
			{
				// if it's not Backspace
				if (e.KeyChar != 8)
				{
					if (e.KeyChar != '/')
					{
						// After a slash digitPos comes from the text: "02/1" has index 2 and len
						// 4, so this key is the group's second digit.
						if (index	> 0)
						{
							digitPos = len - index;

						}
						else
						{
							digitPos += 1;
						}

						// A third digit in a group with fewer than two slashes gets a '/' inserted
						// before it.
						if (digitPos == 3 
							&& DelimitNumber < 2 
							&& e.KeyChar != '/')
						{
							DelimitNumber += 1;
							
							this.AppendText("/");
						}

						errorProvider1.SetError(this, "");


						// && binds before ||, so this runs for a group's second digit, or for a
						// first month digit above 1 before any slash. The digit is appended here,
						// with a leading "0" when alone, usually followed by '/', and e.Handled
						// stops a second insert: typing "2" first gives "02/".
						if ( digitPos == 2 || int.Parse(e.KeyChar.ToString())>1 
							&& DelimitNumber == 0)
						{
							string str;
							if (index	== -1)
							{
								str = e.KeyChar.ToString();
							}
							else
							{
								str = Text.Substring(index + 1) + e.KeyChar.ToString();
							}

							if (DelimitNumber < 2)
							{
								if ( digitPos == 1)
								{
									this.AppendText("0"); 
								}
                                
								this.AppendText(e.KeyChar.ToString());


								if (index < 0)
								{
									// Two month digits above 12 are split into month and day: "15"
									// becomes "01/05/", while "13" becomes "01/3" and waits for
									// more of the day.
									if (int.Parse(Text) > 12)
									{
										string temp = Text.Insert(0, "0");

										if (int.Parse(Text) > 13)
										{
											Text = temp.Insert(2,"/0");
											DelimitNumber += 1;
											this.AppendText("/");
										}
										else
										{
											Text = temp.Insert(2, "/");
											this.AppendText("");
										}
										DelimitNumber += 1;
									}
									else
									{
										this.AppendText("/");
										DelimitNumber += 1;
									}
								
									e.Handled = true;
								}
								else
								{
									if (DelimitNumber == 1)
									{	
										// The month before the slash and the two-digit day are
										// checked together; "02/15" passes and gets its trailing
										// '/'.
										if (CheckDayOfMonth(int.Parse(Text.Substring(0,index)),
											int.Parse(str)))
										{
											this.AppendText("/");
											DelimitNumber += 1;
											e.Handled = true;
										}
										else
										{
											errorProvider1.SetError(this, "Make sure this month have the day");
											e.Handled = true;
										}
									}
								}
							}
						}

						else if ( digitPos == 1 && int.Parse(e.KeyChar.ToString()) > 3 
							&& DelimitNumber < 2)
						{
							if ( digitPos == 1)
							{
								this.AppendText("0"); 
							}
                                
							this.AppendText(e.KeyChar.ToString());
							this.AppendText("/");
							DelimitNumber += 1;
							e.Handled = true;
						}
						else if ( digitPos == 1 && DelimitNumber == 2 && e.KeyChar > '2')
						{
							errorProvider1.SetError(this, "The year should start with 1 or 2");
						}

						// No group takes more than four digits, which limits the year.
						if (digitPos > 4)
						{
							e.Handled = true;
						}
					}

						// if it's '/'
					else	
					{
						
						// A typed '/' after a single digit pads that digit with "0" and appends
						// the slash itself.
						DelimitNumber += 1;
						string str;
						if (index	== -1)
						{
							str = Text.Substring(index+1);
						}
						else
						{
							str = Text;
						}

						if (digitPos == 1)
						{
							Text = str.Insert(index + 1, "0");
							this.AppendText("/");
							e.Handled = true;
						}
					}
				}
					// if it's backspace
				else
				{
					e.Handled = false;
					// The TextBox deletes after this handler returns, so len and index describe
					// the text before deletion; removing a trailing '/' lowers DelimitNumber and
					// treats the previous group as full.
					if (len - index == 1)
					{
						DelimitNumber -= 1;
						if (index > -1)
						{
							digitPos = 2;
						}
						else
						{
							digitPos -= 1;
						}
					}
					else
					{
						if (index > -1)
						{
							digitPos = len - index;
						}
						else
						{
							digitPos = len - 1;
						}
					}
				}
			}
			else	// if char is not digit
			{
				e.Handled = true;
				errorProvider1.SetError(this, "Only valid for Digit and /");
			}
		}

		/// <summary>
		/// Keeps the first nine characters; shorter text makes Substring throw, which is swallowed
		/// and leaves the text as it was.
		/// </summary>
		private void MaskDummy()
		{
			try
			{
                this.Text = this.Text.Substring(0, 9);
            }
			catch 
			{}
		}

		/// <summary>
		/// pos is the digit count of the first group and pos2 of the second; each group's last
		/// digit is appended together with a '-', so with 3 and 3 typing "123456" gives "123-456-".
		/// </summary>
		private void MaskPhoneSSN(KeyPressEventArgs e, int pos, int pos2)
		{
			int len = this.Text.Length;
			int index = Text.LastIndexOf("-");

			if (this.SelectedText == this.Text)
			{
				index = -1;
				digitPos = 0;
				DelimitNumber = 0;
			
			}
            
			if (Char.IsDigit (e.KeyChar) || e.KeyChar == '-' || e.KeyChar == 8 )
			{
				// if it's not Backspace
				if (e.KeyChar != 8)
				{
					errorProvider1.SetError(this, "");
					if (e.KeyChar != '-')
					{
						if (index	> 0)
						{
							digitPos = len - index;
						}
						else
						{
							digitPos += 1;
						}
					}

					if ( index > -1 && (digitPos == pos2) 
						&& DelimitNumber == 1 && e.KeyChar != '-')
					{
						this.AppendText(e.KeyChar.ToString());
						this.AppendText("-");
						e.Handled = true;
						DelimitNumber += 1;
					}
					if ((digitPos == pos) 
						&& DelimitNumber == 0
						&& e.KeyChar != '-')
					{
						this.AppendText(e.KeyChar.ToString());
						this.AppendText("-");
						e.Handled = true;
						DelimitNumber += 1;
					}


					// The last group is limited to four digits: a fifth after "123-456-1234" is
					// rejected.
					if (digitPos > 4)
					{
						e.Handled = true;
					}

						
				}
					// if it's backspace
				else
				{
					e.Handled = false;
					if (len - index == 1)
					{
						DelimitNumber -= 1;
						if (index > -1)
						{
							// Deleting a trailing '-' sets digitPos back to the size of the group
							// it closed.
							digitPos = (DelimitNumber == 0) ? pos : pos2;
						}
						else
						{
							digitPos -= 1;
						}
					}
					else
					{
						if (index > -1)
						{
							digitPos = len - index;
						}
						else
						{
							digitPos = len - 1;
						}
					}

				}
			}
			else	// if char is not digit
			{
				e.Handled = true;
				errorProvider1.SetError(this, "Only valid for Digit and -");
			}
		}

		private void MaskTaxID(KeyPressEventArgs e, int pos)
		{
			int len = this.Text.Length;
			int index = Text.LastIndexOf("-");

			if (this.SelectedText == this.Text)
			{
				index = -1;
				digitPos = 0;
				DelimitNumber = 0;
			
			}

			if (Char.IsDigit (e.KeyChar) || e.KeyChar == '-' || e.KeyChar == 8 )
			{
				// if it's not Backspace
				if (e.KeyChar != 8)
				{
					errorProvider1.SetError(this, "");
					if (e.KeyChar != '-')
					{
						if (index	> 0)
						{
							digitPos = len - index;
						}
						else
						{
							digitPos += 1;
						}
					}

					// With pos 2, typing "12" gives "12-"; digit and dash are appended here and
					// the key marked handled.
					if ((digitPos == pos) 
						&& DelimitNumber == 0
						&& e.KeyChar != '-')
					{
						this.AppendText(e.KeyChar.ToString());
						this.AppendText("-");
						e.Handled = true;
						DelimitNumber += 1;
					}


					// More than seven digits after the dash are rejected, so "12-1234567" takes no
					// more.
					if (digitPos > 7)
					{
						e.Handled = true;
					}
					
				}
					// if it's backspace
				else
				{
					e.Handled = false;
					if (len - index == 1)
					{
						DelimitNumber -= 1;
						if (index > -1)
						{
							digitPos = pos;
						}
						else
						{
							digitPos -= 1;
						}
					}
					else
					{
						if (index > -1)
						{
							digitPos = len - index;
						}
						else
						{
							digitPos = len - 1;
						}
					}
				}
			}
			else	// if char is not digit
			{
				e.Handled = true;
				errorProvider1.SetError(this, "Only valid for Digit and -");
			}
		}

		private void MaskIpAddr(KeyPressEventArgs e)
		{
			int len = this.Text.Length;
			int index = Text.LastIndexOf(".");

			if (this.SelectedText == this.Text)
			{
				index = -1;
				digitPos = 0;
				DelimitNumber = 0;
			
			}

			if (Char.IsDigit (e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 8 )
			{
				errorProvider1.SetError(this, "");
				// if it's not Backspace
				if (e.KeyChar != 8)
				{
					if (e.KeyChar != '.')
					{
						if (index	> 0)
						{
							digitPos = len - index;
						}
						else
						{
							digitPos += 1;
						}

						// A group's third digit closes it: if the value would exceed 255 ("25"
						// then "6") only an error is shown, otherwise the digit and a '.' are
						// appended while fewer than three dots exist.
						if (digitPos == 3)
						{
							if (int.Parse(Text.Substring(index + 1) + e.KeyChar.ToString()) > 255)
							{
								errorProvider1.SetError(this, "The number can't be bigger than 255");
							}
							else if (DelimitNumber < 3)
							{
								this.AppendText(e.KeyChar.ToString());
								this.AppendText(".");
								DelimitNumber += 1;
								e.Handled = true;
							}
						}
						// A fourth digit in one group gets a '.' inserted before it, or is
						// rejected in the last group.
						if (digitPos == 4)
						{
							if (DelimitNumber < 3)
							{
								this.AppendText(".");
								DelimitNumber += 1;
							}
							else
							{
								e.Handled = true;
							}
						}
					}
					else
					{
						DelimitNumber += 1;
					}

				}
					// if it's backspace
				else
				{
					e.Handled = false;
					if (len - index == 1)
					{
						DelimitNumber -= 1;
						if (index > -1)
						{
							// Deleting a trailing '.' sets digitPos to the length of the group
							// before it: in "10.20." the earlier dot is at 2 and index is 5,
							// giving 2.
							digitPos = index - Text.Substring(0, index).LastIndexOf(".") - 1;
						}
						else
						{
							digitPos -= 1;
						}
					}
					else
					{
						if (index > -1)
						{
							digitPos = len - index;
						}
						else
						{
							digitPos = len - 1;
						}
					}

				}
			}
			else	// if char is not digit
			{
				e.Handled = true;
				errorProvider1.SetError(this, "Only valid for Digit abd dot");
			}
		}

		private bool CheckDayOfMonth(int mon, int day)
		{
			bool isValidDay = true;
			// Day 0 is invalid in every month, and a month outside 1 to 12 is invalid through the
			// default case.
			if (day == 0)
			{
				isValidDay = false;
			}

			switch (mon)
			{
				case 1:
					if (day > 31)
					{
						isValidDay = false;
					}
					break;

				case 2:
					// February takes the leap status of the current year, not a typed one: 2000
					// gives 29 days, 1900 gives 28.
					DateTime today = DateTime.Now;
					int year = today.Year;
					int daySum = (year % 4 == 0 && (year % 100 != 0 || year % 400 == 0) ? 29: 28);
					if (day > daySum)
					{
						isValidDay = false;
					}
					break;

				case 3:
					if (day > 31)
					{
						isValidDay = false;
					}
					break;

				case 4:
					if (day > 30)
					{
						isValidDay = false;
					}
					break;

				case 5:
					if (day > 31)
					{
						isValidDay = false;
					}
					break;

				case 6:
					if (day > 30)
					{
						isValidDay = false;
					}
					break;

				case 7:
					if (day > 31)
					{
						isValidDay = false;
					}                            
					break;

				case 8:
					if (day > 31)
					{
						isValidDay = false;
					}
					break;

				case 9:
					if (day > 30)
					{
						isValidDay = false;
					}
					break;

				case 10:
					if (day > 31)
					{
						isValidDay = false;
					}
					break;

				case 11:
					if (day > 30)
					{
						isValidDay = false;
					}
					break;

				case 12:
					if (day > 31)
					{
						isValidDay = false;
					}
					break;  

				default:
					isValidDay = false;
					break;
			}

			return isValidDay;
		}
		/// <summary>
		/// Returns the result of the last DateOnly Leave check; true before any check.
		/// </summary>
		public bool isValid()
		{
			return this.v_is_valid_entry;
		}
		public void ClearError()
		{
			this.errorProvider1.SetError(this, "");
		}
	}

}
