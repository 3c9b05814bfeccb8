/*
 * Edits a caption and a rich-text document: the Rtf, WidgetCaption and RtfBackColor properties
 * pass through to ctlEditRtf1 and the caption text box, so callers set them before showing the
 * form and read them afterwards. Save sets DialogResult to OK and closes. The FormClosing handler
 * then runs IsFormValid and cancels the close when a check fails. Cancel sets another result, so
 * validation is skipped.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using ValnoLia.Client.Widgets.Core.Controls;
using ValnoLia.Client.Widgets.Core.Resources;

namespace ValnoLia.Client.Widgets.Core.Dialogs
{
  /// <summary>
  ///   Dialog is used as a detail window view for a WidgetRtf widget  
  /// </summary>
  public class EditWidgetRtf : Form
  {
    #region UI Components (Using)
    private System.ComponentModel.IContainer components;
    private Label lbTitle;
    private TextBox edWidgetCaption;
    private ctlEditRtf ctlEditRtf1;
    private UltraButton btOK;
    private UltraButton btCancel;
    #endregion

    /// <summary>
    /// Upper bound on the RTF string's length in characters (20 × 1,048,576); markup counts as well
    /// as visible text.
    /// </summary>
    const int MaxDocumentLength = 20971520;

    #region Public Properties
    // Rtf
    public string Rtf
    {
      get { return ctlEditRtf1.GetRtf(); }
      set { ctlEditRtf1.SetRtf(value); }
    }

    // WidgetCaption
    public string WidgetCaption
    {
      get { return edWidgetCaption.Text; }
      set { edWidgetCaption.Text = value; }
    }

    public System.Drawing.Color RtfBackColor
    {
      get { return ctlEditRtf1.GetBackColor(); }
      set { ctlEditRtf1.SetBackColor(value); }
    }
    #endregion

    #region Constructor and helper methods
    public EditWidgetRtf()
    {
      InitializeComponent();
      WidgetUIHelper.FormatStdButton(btCancel, Messages.BT_Cancel);
      WidgetUIHelper.FormatStdButton(btOK, Messages.BT_Save);
      lbTitle.Text = Messages.LB_Title;
      this.Text = Messages.WRTF_EditText;
    }

    /// <summary>
    /// Loads the caption and RTF from the descriptor but, unlike the parameterless constructor,
    /// applies no Messages texts, so the designer's button, label and title texts stay.
    /// </summary>
    public EditWidgetRtf(WidgetRtfDescriptor widgetDescriptor)
    {
      InitializeComponent(); 
      WidgetCaption = widgetDescriptor.caption;
      Rtf = widgetDescriptor.rtf;
    }

    /// <summary>
    /// Checks run in the order size, text, caption, and stop at the first failure with a single
    /// warning. Emptiness is tested on the plain text, so RTF holding only formatting fails. The
    /// caption check tests only length, so a lone space passes.
    /// </summary>
    bool IsFormValid()
    {
      if (Rtf.Length > MaxDocumentLength)
      {
        WidgetUIHelper.ShowWarning(Messages.WRTF_TooBigSize, 512);
        return false;
      }

      if (ctlEditRtf1.GetText().Length == 0)
      {
        WidgetUIHelper.ShowWarning(Messages.WRTF_TextRequired);
        return false;
      }

      if (WidgetCaption.Length == 0)
      {
        WidgetUIHelper.ShowWarning(Messages.WRTF_TitleRequired);
        return false;
      }

      return true;
    }
    #endregion

    #region Event Handling Code
    private void EditWidgetRtf_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Validates only when the result is OK, so Cancel closes without checks; setting e.Cancel
      // keeps the form open for correction.
      e.Cancel = DialogResult == DialogResult.OK && !IsFormValid();
    }

    private void btOK_Click_1(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      Close();
    }

    private void btCancel_Click_1(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      Close();
    }
    #endregion

    #region Designer generated code
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearanceOK = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearanceCancel = new Infragistics.Win.Appearance();
      this.lbTitle = new Label();
      this.edWidgetCaption = new TextBox();
      this.btOK = new UltraButton();
      this.btCancel = new UltraButton();
      this.ctlEditRtf1 = new ctlEditRtf();
      this.SuspendLayout();
      // 
      // lbTitle
      // 
      this.lbTitle.AutoSize = true;
      this.lbTitle.Location = new System.Drawing.Point(12, 19);
      this.lbTitle.Name = "lbTitle";
      this.lbTitle.Size = new System.Drawing.Size(27, 13);
      this.lbTitle.TabIndex = 0;
      this.lbTitle.Text = "Title";
      // 
      // edWidgetCaption
      // 
      this.edWidgetCaption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edWidgetCaption.Location = new System.Drawing.Point(45, 16);
      this.edWidgetCaption.Name = "edWidgetCaption";
      this.edWidgetCaption.Size = new System.Drawing.Size(419, 20);
      this.edWidgetCaption.TabIndex = 1;
      // 
      // btOK
      // 
      appearanceOK.BackColor = System.Drawing.Color.Teal;
      this.btOK.Appearance = appearanceOK;
      this.btOK.ButtonStyle = (UIElementButtonStyle)20;
      this.btOK.Location = new System.Drawing.Point(308, 282);
      this.btOK.Name = "btOK";
      this.btOK.Size = new System.Drawing.Size(75, 23);
      this.btOK.TabIndex = 5;
      this.btOK.Text = "Save";
      this.btOK.UseAppStyling = false;
      this.btOK.UseOsThemes = DefaultableBoolean.False;
      this.btOK.Click += new EventHandler(this.btOK_Click_1);
      // 
      // btCancel
      // 
      appearanceCancel.BackColor = System.Drawing.Color.Teal;
      this.btCancel.Appearance = appearanceCancel;
      this.btCancel.ButtonStyle = (UIElementButtonStyle)20;
      this.btCancel.Location = new System.Drawing.Point(389, 282);
      this.btCancel.Name = "btCancel";
      this.btCancel.Size = new System.Drawing.Size(75, 23);
      this.btCancel.TabIndex = 6;
      this.btCancel.Text = "Cancel";
      this.btCancel.UseAppStyling = false;
      this.btCancel.UseOsThemes = DefaultableBoolean.False;
      this.btCancel.Click += new EventHandler(this.btCancel_Click_1);
      // 
      // ctlEditRtf1
      // 
      this.ctlEditRtf1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.ctlEditRtf1.BackColor = System.Drawing.Color.Transparent;
      this.ctlEditRtf1.Location = new System.Drawing.Point(12, 42);
      this.ctlEditRtf1.Name = "ctlEditRtf1";
      this.ctlEditRtf1.Size = new System.Drawing.Size(452, 233);
      this.ctlEditRtf1.TabIndex = 2;
      // 
      // EditWidgetRtf
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.DarkGray;
      this.ClientSize = new System.Drawing.Size(476, 311);
      this.Controls.Add(this.btCancel);
      this.Controls.Add(this.btOK);
      this.Controls.Add(this.ctlEditRtf1);
      this.Controls.Add(this.edWidgetCaption);
      this.Controls.Add(this.lbTitle);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.Name = "EditWidgetRtf";
      this.ShowInTaskbar = false;
      this.Text = "Edit Custom Widget Content";
      this.FormClosing += new FormClosingEventHandler(this.EditWidgetRtf_FormClosing);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
