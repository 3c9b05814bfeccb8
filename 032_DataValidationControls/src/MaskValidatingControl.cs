/*
 * An ErrorProvider subclass that sends validation messages either to a Label the caller supplies
 * or to a balloon window, as MessageViewBy selects. Both SetError overloads share one balloon,
 * built on the first balloon-mode call with the current AnchorQuadrant and released by Dispose.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DataValidation.Controls.BallonControl;

namespace DataValidation.Controls
{
	public class MaskValidatingControl : System.Windows.Forms.ErrorProvider
	{
		private System.Windows.Forms.Label msgLabel;
		private MessageViewBy viewBy;
		private MyBalloonWindow ballonWindow;
		/// <summary>
		/// Read only when the balloon is first created, so changing it later does not move an
		/// existing balloon.
		/// </summary>
		private AnchorQuadrant _anchorQuadrant;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MaskValidatingControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
				if(ballonWindow != null)
				{
					ballonWindow.Dispose();
					// Nulled so that any later balloon-mode SetError builds a fresh window.
					ballonWindow = null;
				}
			}
			base.Dispose( disposing );
		}

		[Browsable(true)]
		public System.Windows.Forms.Label MessageLabel
		{
			get
			{
				return msgLabel;
			}
			set
			{
				msgLabel = value;
			}
		}

		[Browsable(true)]
		public MessageViewBy MessageViewBy
		{
			get
			{
				return viewBy;
			}
			set
			{
				viewBy = value;
			}
		}

		[Browsable(true)]
		public AnchorQuadrant AnchorQuadrant
		{
			get
			{
				return _anchorQuadrant;
			}
			set
			{
				_anchorQuadrant = value;
			}
		}
		
		/// <summary>
		/// Declared without override, so a call through an ErrorProvider reference reaches the base
		/// SetError instead of this one.
		/// </summary>
		public  void SetError( Control control, string value)
		{
			// With Label mode but no label set, neither branch matches and the message is dropped.
			if (MessageViewBy.Label == viewBy && msgLabel != null)
			{
				msgLabel.Text = value;
				// An empty message clears and hides the label.
				msgLabel.Visible = value != string.Empty;
			}
				
			else
			if (MessageViewBy.BalloonWindow == viewBy)
			{
				if (ballonWindow == null)
				{
					ballonWindow = new MyBalloonWindow();
					ballonWindow.AllowObscure = false;
					ballonWindow.AnchorQuadrant = _anchorQuadrant;
				}
						
				// An empty message only hides the balloon and leaves its title and text as they
				// were.
				if (string.Empty == value)
				{
					ballonWindow.Hide();
					return;
				}

				ballonWindow.Timeout = 7000;
				ballonWindow.Title = "Warning!";

				// Compared before the overwrite below, because afterwards the two would always
				// match.
				bool messageChanged = (ballonWindow.Message != value);

				ballonWindow.Message = value;
				ballonWindow.ShowLegend = false;
             
				// A new message on a visible balloon is hidden and then shown again at the
				// control, while repeating the same message leaves the visible balloon alone.
				if (messageChanged && ballonWindow.Visible)
				{
					ballonWindow.Hide();
				}

				if (!ballonWindow.Visible)
				{
					ballonWindow.Show(control);
				}
			}
		}

		/// <summary>
		/// Same flow as the overload above, except that the legend flag is passed through instead
		/// of being forced off.
		/// </summary>
		public  void SetError( Control control, string value, bool ShowLegend)
		{
			if (MessageViewBy.Label == viewBy && msgLabel != null)
			{
				msgLabel.Text = value;
				msgLabel.Visible = value != string.Empty;
			}
				
			else
			if (MessageViewBy.BalloonWindow == viewBy)
			{
				if (ballonWindow == null)
				{
					ballonWindow = new MyBalloonWindow();
					ballonWindow.AllowObscure = false;
					ballonWindow.AnchorQuadrant = _anchorQuadrant;
				}
						
				if (string.Empty == value)
				{
					ballonWindow.Hide();
					return;
				}

				ballonWindow.Timeout = 7000;
				ballonWindow.Title = "Warning!";

				bool messageChanged = (ballonWindow.Message != value);

				ballonWindow.Message = value;
				ballonWindow.ShowLegend = ShowLegend;
             
				if (messageChanged && ballonWindow.Visible)
				{
					ballonWindow.Hide();
				}

				if (!ballonWindow.Visible)
				{
					ballonWindow.Show(control);
				}
			}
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
	}
}
