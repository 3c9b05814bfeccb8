/*
 * Shows a warning balloon with a title, a message and an optional legend that explains the mask
 * symbols. The constructor builds the child controls and moves them into place. Setting ShowLegend
 * shows or hides the legend and resizes the window around whatever is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataValidation.Controls.BallonControl
{
	public class MyBalloonWindow : BalloonWindow
	{
		public  EventHandler yesHandler;
		public  EventHandler noHandler;
		private bool _isLegend;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.PictureBox iconBox;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblTipSymbols;
		private System.Windows.Forms.Label lblTipDigit;
		private System.Windows.Forms.Label lblTipSymbol;
		private System.Windows.Forms.GroupBox grpLegend;

		private System.ComponentModel.IContainer components = null;

		public MyBalloonWindow():base()
		{
			InitializeComponent();
			this.lblTitle.Location = new Point(40, 26);
			this.lblMessage.Location = new Point(40, 50);
			this.iconBox.Location = new Point(16,26);
			
			this.iconBox.Image = SystemIcons.Warning.ToBitmap();
			_isLegend = false;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		public string Title
		{
			get
			{
				return lblTitle.Text;
			}
			set
			{
				lblTitle.Text = value;
			}
		}
		public string Message
		{
			get
			{
				return lblMessage.Text;
			}
			set
			{
				lblMessage.Text = value;
			}
		}
		public bool ShowLegend
		{
			set
			{
				_isLegend = value;
				this.grpLegend.Visible = value;
				this.ControlsLayout();
			}
		}
		/// <summary>
		/// The height ends 5 pixels below the message, or below the legend when it is shown. For
		/// example, a message at 50 with height 45 gives 100; a legend placed at 100 with height 80
		/// gives 185. With a Top anchor, Top is shifted by the change in height so the bottom edge
		/// stays fixed; other anchors add 20 pixels instead.
		/// </summary>
		private void ControlsLayout()
		{
			int oldHeight =this.Height; 
			int newHeight = lblMessage.Top + lblMessage.Height + 5;
			if(_isLegend)
			{
				this.grpLegend.Top = lblMessage.Top + lblMessage.Height + 5;
				newHeight = grpLegend.Top + grpLegend.Height + 5;
			}
			if(this.AnchorQuadrant == AnchorQuadrant.Top)
			{
				this.Height = newHeight;
				this.Top += (oldHeight - this.Height);
			}
			else
				this.Height = newHeight + 20;
			RecalcLayout();
		}
		private void InitializeComponent()
		{
			this.iconBox = new System.Windows.Forms.PictureBox();
			this.lblMessage = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.grpLegend = new System.Windows.Forms.GroupBox();
			this.lblTipSymbols = new System.Windows.Forms.Label();
			this.lblTipDigit = new System.Windows.Forms.Label();
			this.lblTipSymbol = new System.Windows.Forms.Label();
			this.grpLegend.SuspendLayout();
			this.SuspendLayout();
			// 
			// iconBox
			// 
			this.iconBox.Location = new System.Drawing.Point(16, 16);
			this.iconBox.Name = "iconBox";
			this.iconBox.Size = new System.Drawing.Size(16, 16);
			this.iconBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.iconBox.TabIndex = 1;
			this.iconBox.TabStop = false;
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(40, 41);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(216, 45);
			this.lblMessage.TabIndex = 2;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTitle.Location = new System.Drawing.Point(40, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(192, 16);
			this.lblTitle.TabIndex = 3;
			this.lblTitle.Text = "label1";
			// 
			// grpLegend
			// 
			this.grpLegend.Controls.Add(this.lblTipSymbols);
			this.grpLegend.Controls.Add(this.lblTipDigit);
			this.grpLegend.Controls.Add(this.lblTipSymbol);
			this.grpLegend.Location = new System.Drawing.Point(40, 81);
			this.grpLegend.Name = "grpLegend";
			this.grpLegend.Size = new System.Drawing.Size(226, 80);
			this.grpLegend.TabIndex = 4;
			this.grpLegend.TabStop = false;
			this.grpLegend.Text = "Legend for the mask :";
			// 
			// lblTipSymbols
			// 
			this.lblTipSymbols.Location = new System.Drawing.Point(14, 45);
			this.lblTipSymbols.Name = "lblTipSymbols";
			this.lblTipSymbols.Size = new System.Drawing.Size(202, 28);
			this.lblTipSymbols.TabIndex = 6;
			this.lblTipSymbols.Text = "Mask can contains only digit, alphabetical and \'.\', \'-\', \'_\' symbols!";
			// 
			// lblTipDigit
			// 
			this.lblTipDigit.AutoSize = true;
			this.lblTipDigit.Location = new System.Drawing.Point(14, 30);
			this.lblTipDigit.Name = "lblTipDigit";
			this.lblTipDigit.Size = new System.Drawing.Size(143, 16);
			this.lblTipDigit.TabIndex = 5;
			this.lblTipDigit.Text = "Symbol \'#\' defines only digit";
			// 
			// lblTipSymbol
			// 
			this.lblTipSymbol.AutoSize = true;
			this.lblTipSymbol.Location = new System.Drawing.Point(14, 14);
			this.lblTipSymbol.Name = "lblTipSymbol";
			this.lblTipSymbol.Size = new System.Drawing.Size(201, 16);
			this.lblTipSymbol.TabIndex = 4;
			this.lblTipSymbol.Text = "Symbol \'?\' defines the character or digit";
			// 
			// MyBalloonWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(280, 200);
			this.Controls.Add(this.grpLegend);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.iconBox);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "MyBalloonWindow";
			this.grpLegend.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
