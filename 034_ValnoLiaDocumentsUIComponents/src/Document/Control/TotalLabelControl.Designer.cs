using System.Drawing;

namespace ValnoLia.Documents.UI.Components.Document.Control
{
	partial class TotalLabelControl
	{
		private global::System.ComponentModel.IContainer components;
		private global::Infragistics.Win.Misc.UltraLabel labelTopLine;
		private global::Infragistics.Win.Misc.UltraLabel labelSubTotal;
		private global::Infragistics.Win.Misc.UltraLabel labelSubTotalAmount;
		private global::Infragistics.Win.Misc.UltraLabel labelSalesTaxAmount;
		private global::Infragistics.Win.Misc.UltraLabel labelSalesTax;
		private global::Infragistics.Win.Misc.UltraLabel labelRestockingFeeAmount;
		private global::Infragistics.Win.Misc.UltraLabel labelRestockingFee;
		private global::Infragistics.Win.Misc.UltraLabel labelShippingCostAmount;
		private global::Infragistics.Win.Misc.UltraLabel labelShippingCost;
		private global::Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private global::Infragistics.Win.Misc.UltraLabel labelTotalAmount;
		private global::Infragistics.Win.Misc.UltraLabel labelTotal;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
		private global::System.Windows.Forms.Panel panelSubTotal;
		private System.Windows.Forms.Panel panelSalesTax;
		private System.Windows.Forms.Panel panelRestockingFee;
		private System.Windows.Forms.Panel panelShippingCost;
		private global::Infragistics.Win.Misc.UltraLabel labelLine;
		private System.Windows.Forms.Panel panelAdditional;
		private Infragistics.Win.Misc.UltraLabel labelAdditional;
		private Infragistics.Win.Misc.UltraLabel labelAdditionalAmount;
		private System.Windows.Forms.ToolTip toolTip;
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) {
				components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.labelTopLine = new Infragistics.Win.Misc.UltraLabel();
			this.labelSubTotal = new Infragistics.Win.Misc.UltraLabel();
			this.labelSubTotalAmount = new Infragistics.Win.Misc.UltraLabel();
			this.labelSalesTaxAmount = new Infragistics.Win.Misc.UltraLabel();
			this.labelSalesTax = new Infragistics.Win.Misc.UltraLabel();
			this.labelRestockingFeeAmount = new Infragistics.Win.Misc.UltraLabel();
			this.labelRestockingFee = new Infragistics.Win.Misc.UltraLabel();
			this.labelShippingCostAmount = new Infragistics.Win.Misc.UltraLabel();
			this.labelShippingCost = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.labelTotalAmount = new Infragistics.Win.Misc.UltraLabel();
			this.labelTotal = new Infragistics.Win.Misc.UltraLabel();
			this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.panelShippingCost = new System.Windows.Forms.Panel();
			this.panelSalesTax = new System.Windows.Forms.Panel();
			this.panelRestockingFee = new System.Windows.Forms.Panel();
			this.panelSubTotal = new System.Windows.Forms.Panel();
			this.panelAdditional = new System.Windows.Forms.Panel();
			this.labelAdditional = new Infragistics.Win.Misc.UltraLabel();
			this.labelAdditionalAmount = new Infragistics.Win.Misc.UltraLabel();
			this.labelLine = new Infragistics.Win.Misc.UltraLabel();
			this.toolTip = new System.Windows.Forms.ToolTip( this.components );
			this.flowLayoutPanel.SuspendLayout();
			this.panelShippingCost.SuspendLayout();
			this.panelSalesTax.SuspendLayout();
			this.panelRestockingFee.SuspendLayout();
			this.panelSubTotal.SuspendLayout();
			this.panelAdditional.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTopLine
			// 
			this.labelTopLine.BackColor = System.Drawing.SystemColors.ControlDark;
			this.labelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTopLine.Location = new System.Drawing.Point(0, 0);
			this.labelTopLine.Name = "labelTopLine";
			this.labelTopLine.Size = new System.Drawing.Size(877, 1);
			this.labelTopLine.TabIndex = 0;
			// 
			// labelSubTotal
			// 
			this.labelSubTotal.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.labelSubTotal.Location = new System.Drawing.Point( 0, 3 );
			this.labelSubTotal.Name = "labelSubTotal";
			this.labelSubTotal.Size = new System.Drawing.Size( 140, 14 );
			this.labelSubTotal.TabIndex = 0;
			this.labelSubTotal.Text = "Sub Total";
			// 
			// labelSubTotalAmount
			// 
			this.labelSubTotalAmount.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			appearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
			appearance.FontData.BoldAsString = "True";
			appearance.FontData.Name = "Tahoma";
			appearance.FontData.SizeInPoints = 10F;
			appearance.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelSubTotalAmount.Appearance = appearance;
			this.labelSubTotalAmount.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Bump;
			this.labelSubTotalAmount.Location = new System.Drawing.Point( 0, 17 );
			this.labelSubTotalAmount.Name = "labelSubTotalAmount";
			this.labelSubTotalAmount.Padding = new System.Drawing.Size( 5, 5 );
			this.labelSubTotalAmount.Size = new System.Drawing.Size( 140, 28 );
			this.labelSubTotalAmount.TabIndex = 2;
			this.labelSubTotalAmount.Text = "$0.00";
			// 
			// labelSalesTaxAmount
			// 
			this.labelSalesTaxAmount.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			appearance1.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
			appearance1.FontData.BoldAsString = "True";
			appearance1.FontData.Name = "Tahoma";
			appearance1.FontData.SizeInPoints = 10F;
			appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelSalesTaxAmount.Appearance = appearance1;
			this.labelSalesTaxAmount.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Bump;
			this.labelSalesTaxAmount.Location = new System.Drawing.Point( 1, 17 );
			this.labelSalesTaxAmount.Name = "labelSalesTaxAmount";
			this.labelSalesTaxAmount.Padding = new System.Drawing.Size( 5, 5 );
			this.labelSalesTaxAmount.Size = new System.Drawing.Size( 140, 28 );
			this.labelSalesTaxAmount.TabIndex = 4;
			this.labelSalesTaxAmount.Text = "$0.00";
			// 
			// labelSalesTax
			// 
			this.labelSalesTax.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.labelSalesTax.Location = new System.Drawing.Point( 1, 3 );
			this.labelSalesTax.Name = "labelSalesTax";
			this.labelSalesTax.Size = new System.Drawing.Size( 140, 14 );
			this.labelSalesTax.TabIndex = 0;
			this.labelSalesTax.Text = "Sales Tax";
			// 
			// labelRestockingFeeAmount
			// 
			this.labelRestockingFeeAmount.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			appearance2.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
			appearance2.FontData.BoldAsString = "True";
			appearance2.FontData.Name = "Tahoma";
			appearance2.FontData.SizeInPoints = 10F;
			appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelRestockingFeeAmount.Appearance = appearance2;
			this.labelRestockingFeeAmount.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Bump;
			this.labelRestockingFeeAmount.Location = new System.Drawing.Point( 3, 17 );
			this.labelRestockingFeeAmount.Name = "labelRestockingFeeAmount";
			this.labelRestockingFeeAmount.Padding = new System.Drawing.Size( 5, 5 );
			this.labelRestockingFeeAmount.Size = new System.Drawing.Size( 184, 28 );
			this.labelRestockingFeeAmount.TabIndex = 4;
			this.labelRestockingFeeAmount.Text = "$0.00";
			// 
			// labelRestockingFee
			// 
			this.labelRestockingFee.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.labelRestockingFee.Location = new System.Drawing.Point( 3, 3 );
			this.labelRestockingFee.Name = "labelRestockingFee";
			this.labelRestockingFee.Size = new System.Drawing.Size( 184, 14 );
			this.labelRestockingFee.TabIndex = 0;
			this.labelRestockingFee.Text = "Restocking Fee Total";
			// 
			// labelShippingCostAmount
			// 
			this.labelShippingCostAmount.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			appearance5.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
			appearance5.FontData.BoldAsString = "True";
			appearance5.FontData.Name = "Tahoma";
			appearance5.FontData.SizeInPoints = 10F;
			appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelShippingCostAmount.Appearance = appearance5;
			this.labelShippingCostAmount.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Bump;
			this.labelShippingCostAmount.Location = new System.Drawing.Point( 1, 17 );
			this.labelShippingCostAmount.Name = "labelShippingCostAmount";
			this.labelShippingCostAmount.Padding = new System.Drawing.Size( 5, 5 );
			this.labelShippingCostAmount.Size = new System.Drawing.Size( 140, 28 );
			this.labelShippingCostAmount.TabIndex = 6;
			this.labelShippingCostAmount.Text = "$0.00";
			// 
			// labelShippingCost
			// 
			this.labelShippingCost.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.labelShippingCost.Location = new System.Drawing.Point( 1, 3 );
			this.labelShippingCost.Name = "labelShippingCost";
			this.labelShippingCost.Size = new System.Drawing.Size( 140, 14 );
			this.labelShippingCost.TabIndex = 0;
			this.labelShippingCost.Text = "Shipping Cost";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.ultraLabel5.BackColor = System.Drawing.SystemColors.ControlDark;
			this.ultraLabel5.Location = new System.Drawing.Point( 672, 0 );
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size( 1, 62 );
			this.ultraLabel5.TabIndex = 7;
			// 
			// labelTotalAmount
			// 
			this.labelTotalAmount.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			appearance3.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "Tahoma";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.FontData.UnderlineAsString = "True";
			appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelTotalAmount.Appearance = appearance3;
			this.labelTotalAmount.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Bump;
			this.labelTotalAmount.Location = new System.Drawing.Point( 679, 21 );
			this.labelTotalAmount.Name = "labelTotalAmount";
			this.labelTotalAmount.Padding = new System.Drawing.Size( 5, 5 );
			this.labelTotalAmount.Size = new System.Drawing.Size( 190, 28 );
			this.labelTotalAmount.TabIndex = 9;
			this.labelTotalAmount.Text = "$0.00";
			// 
			// labelTotal
			// 
			this.labelTotal.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.labelTotal.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)) );
			this.labelTotal.Location = new System.Drawing.Point( 679, 7 );
			this.labelTotal.Name = "labelTotal";
			this.labelTotal.Size = new System.Drawing.Size( 190, 14 );
			this.labelTotal.TabIndex = 8;
			this.labelTotal.Text = "Total Amount";
			// 
			// flowLayoutPanel
			// 
			this.flowLayoutPanel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.flowLayoutPanel.AutoScroll = true;
			this.flowLayoutPanel.Controls.Add( this.panelShippingCost );
			this.flowLayoutPanel.Controls.Add( this.panelSalesTax );
			this.flowLayoutPanel.Controls.Add( this.panelRestockingFee );
			this.flowLayoutPanel.Controls.Add( this.panelSubTotal );
			this.flowLayoutPanel.Controls.Add( this.panelAdditional );
			this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel.Location = new System.Drawing.Point( 0, 1 );
			this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding( 0 );
			this.flowLayoutPanel.Name = "flowLayoutPanel";
			this.flowLayoutPanel.Size = new System.Drawing.Size( 673, 61 );
			this.flowLayoutPanel.TabIndex = 10;
			this.flowLayoutPanel.WrapContents = false;
			// 
			// panelShippingCost
			// 
			this.panelShippingCost.Controls.Add( this.labelShippingCost );
			this.panelShippingCost.Controls.Add( this.labelShippingCostAmount );
			this.panelShippingCost.Location = new System.Drawing.Point( 649, 3 );
			this.panelShippingCost.Name = "panelShippingCost";
			this.panelShippingCost.Size = new System.Drawing.Size( 144, 49 );
			this.panelShippingCost.TabIndex = 4;
			// 
			// panelSalesTax
			// 
			this.panelSalesTax.Controls.Add( this.labelSalesTax );
			this.panelSalesTax.Controls.Add( this.labelSalesTaxAmount );
			this.panelSalesTax.Location = new System.Drawing.Point( 499, 3 );
			this.panelSalesTax.Name = "panelSalesTax";
			this.panelSalesTax.Size = new System.Drawing.Size( 144, 49 );
			this.panelSalesTax.TabIndex = 3;
			// 
			// panelRestockingFee
			// 
			this.panelRestockingFee.Controls.Add( this.labelRestockingFee );
			this.panelRestockingFee.Controls.Add( this.labelRestockingFeeAmount );
			this.panelRestockingFee.Location = new System.Drawing.Point( 303, 3 );
			this.panelRestockingFee.Name = "panelRestockingFee";
			this.panelRestockingFee.Size = new System.Drawing.Size( 190, 49 );
			this.panelRestockingFee.TabIndex = 2;
			// 
			// panelSubTotal
			// 
			this.panelSubTotal.Controls.Add( this.labelSubTotal );
			this.panelSubTotal.Controls.Add( this.labelSubTotalAmount );
			this.panelSubTotal.Location = new System.Drawing.Point( 153, 3 );
			this.panelSubTotal.Name = "panelSubTotal";
			this.panelSubTotal.Size = new System.Drawing.Size( 144, 49 );
			this.panelSubTotal.TabIndex = 1;
			// 
			// panelAdditional
			// 
			this.panelAdditional.Controls.Add( this.labelAdditional );
			this.panelAdditional.Controls.Add( this.labelAdditionalAmount );
			this.panelAdditional.Location = new System.Drawing.Point( 3, 3 );
			this.panelAdditional.Name = "panelAdditional";
			this.panelAdditional.Size = new System.Drawing.Size( 144, 49 );
			this.panelAdditional.TabIndex = 0;
			this.panelAdditional.Visible = false;
			// 
			// labelAdditional
			// 
			this.labelAdditional.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.labelAdditional.Location = new System.Drawing.Point( 3, 3 );
			this.labelAdditional.Name = "labelAdditional";
			this.labelAdditional.Size = new System.Drawing.Size( 140, 14 );
			this.labelAdditional.TabIndex = 1;
			this.labelAdditional.Text = "Additional";
			// 
			// labelAdditionalAmount
			// 
			this.labelAdditionalAmount.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			appearance4.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
			appearance4.FontData.BoldAsString = "True";
			appearance4.FontData.Name = "Tahoma";
			appearance4.FontData.SizeInPoints = 10F;
			appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelAdditionalAmount.Appearance = appearance4;
			this.labelAdditionalAmount.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Bump;
			this.labelAdditionalAmount.Location = new System.Drawing.Point( 0, 17 );
			this.labelAdditionalAmount.Name = "labelAdditionalAmount";
			this.labelAdditionalAmount.Padding = new System.Drawing.Size( 5, 5 );
			this.labelAdditionalAmount.Size = new System.Drawing.Size( 140, 28 );
			this.labelAdditionalAmount.TabIndex = 2;
			this.labelAdditionalAmount.Text = "$0.00";
			// 
			// labelLine
			// 
			this.labelLine.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.labelLine.BackColor = System.Drawing.SystemColors.ControlDark;
			this.labelLine.Location = new System.Drawing.Point( 673, -1 );
			this.labelLine.Name = "labelLine";
			this.labelLine.Size = new System.Drawing.Size( 1, 65 );
			this.labelLine.TabIndex = 11;
			// 
			// TotalLabelControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.Controls.Add( this.labelLine );
			this.Controls.Add( this.flowLayoutPanel );
			this.Controls.Add( this.labelTotalAmount );
			this.Controls.Add( this.labelTotal );
			this.Controls.Add( this.ultraLabel5 );
			this.Controls.Add( this.labelTopLine );
			this.Name = "TotalLabelControl";
			this.Size = new System.Drawing.Size( 877, 63 );
			this.flowLayoutPanel.ResumeLayout( false );
			this.panelShippingCost.ResumeLayout( false );
			this.panelSalesTax.ResumeLayout( false );
			this.panelRestockingFee.ResumeLayout( false );
			this.panelSubTotal.ResumeLayout( false );
			this.panelAdditional.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion
	}
}
