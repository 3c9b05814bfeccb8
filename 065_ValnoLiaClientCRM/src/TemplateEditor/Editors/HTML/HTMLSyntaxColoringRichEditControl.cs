using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ValnoLia.Client.CRM.TemplateEditor.Editors.HTML
{
	/// <summary>
	/// The source view of the e-mail editor: a rich text box that colors the HTML it holds (tags
	/// blue, attribute names red, quoted values dark red, comments green) whenever the text
	/// changes, and fills a label with the numbers of its visible lines. Painting can be held
	/// off while the text is being changed (IsAllowPainting).
	/// </summary>
	internal class HTMLSyntaxColoringRichEditControl : RichTextBox
	{
		private const int WM_PAINT = 0x000F;
		private const int WM_SETREDRAW = 0x000B;

		private static readonly Regex TagPattern = new Regex(@"</?[A-Za-z!][^<>]*>", RegexOptions.Compiled);
		private static readonly Regex AttributePattern = new Regex(@"\s([A-Za-z_:][-A-Za-z0-9_:.]*)\s*=", RegexOptions.Compiled);
		private static readonly Regex ValuePattern = new Regex("\"[^\"]*\"|'[^']*'", RegexOptions.Compiled);
		private static readonly Regex CommentPattern = new Regex(@"<!--.*?-->", RegexOptions.Compiled | RegexOptions.Singleline);

		private bool _isAllowPainting = true;
		private bool _coloring;

		[DllImport("user32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// False holds off painting; setting it back to true repaints the control.
		/// </summary>
		public bool IsAllowPainting
		{
			get { return _isAllowPainting; }
			set
			{
				if (_isAllowPainting == value)
					return;
				_isAllowPainting = value;
				if (value)
					Invalidate();
			}
		}

		/// <summary>
		/// Writes the numbers of the lines shown now into the label, one a line, from the first
		/// visible line to the last.
		/// </summary>
		public void UpdateNumberLabel(Label label)
		{
			if (label == null)
				throw new ArgumentNullException("label");

			int first = GetLineFromCharIndex(GetCharIndexFromPosition(new Point(0, 0)));
			int last = GetLineFromCharIndex(GetCharIndexFromPosition(new Point(0, ClientSize.Height)));

			StringBuilder numbers = new StringBuilder();
			for (int line = first; line <= last; line++)
			{
				numbers.Append(line + 1);
				numbers.Append('\n');
			}
			label.Text = numbers.ToString();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (!_coloring)
				ColorSyntax();
			base.OnTextChanged(e);
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_PAINT && !_isAllowPainting)
			{
				m.Result = IntPtr.Zero;
				return;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Colors the whole text again; the selection and the modified flag are kept as they
		/// were.
		/// </summary>
		private void ColorSyntax()
		{
			if (!IsHandleCreated || TextLength == 0)
				return;

			_coloring = true;
			bool modified = Modified;
			int selectionStart = SelectionStart;
			int selectionLength = SelectionLength;
			bool allowPainting = _isAllowPainting;
			try
			{
				_isAllowPainting = false;
				SendMessage(Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);

				string text = Text;
				SelectAll();
				SelectionColor = ForeColor;

				foreach (Match tag in TagPattern.Matches(text))
				{
					Paint(tag.Index, tag.Length, Color.Blue);
					foreach (Match attribute in AttributePattern.Matches(tag.Value))
						Paint(tag.Index + attribute.Groups[1].Index, attribute.Groups[1].Length, Color.Red);
					foreach (Match value in ValuePattern.Matches(tag.Value))
						Paint(tag.Index + value.Index, value.Length, Color.DarkRed);
				}
				foreach (Match comment in CommentPattern.Matches(text))
					Paint(comment.Index, comment.Length, Color.Green);
			}
			finally
			{
				Select(selectionStart, selectionLength);
				SendMessage(Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
				_isAllowPainting = allowPainting;
				Modified = modified;
				_coloring = false;
				Invalidate();
			}
		}

		private void Paint(int start, int length, Color color)
		{
			Select(start, length);
			SelectionColor = color;
		}
	}
}
