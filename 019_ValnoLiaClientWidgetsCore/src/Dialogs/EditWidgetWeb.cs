/*
 * Edits a caption and a URL for a web widget; the Url and WidgetCaption properties read and write
 * the two text boxes directly, so callers fill them before showing the form and read them back
 * after it closes. Save and Cancel only set DialogResult and close. There is no FormClosing
 * handler, so nothing here checks the values, and an empty or malformed URL is returned as typed.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using ValnoLia.Client.Widgets.Core.Resources;

namespace ValnoLia.Client.Widgets.Core.Dialogs
{
  /// <summary>
  ///   Dialog is used as a detail window view for a WidgetWeb widget  
  /// </summary>
  public class EditWidgetWeb : Form
  {
    #region UI Components (Using)
    private System.ComponentModel.IContainer components;
    private UltraButton btCancel;
    private UltraButton btOK;
    private TextBox edWidgetCaption;
    private Label lbTitle;
    private TextBox edUrl;
    private Label lbUrl;
    #endregion

    #region Public Properties
    // Url
    public string Url
    {
      get { return edUrl.Text; }
      set { edUrl.Text = value; }
    }

    // WidgetCaption
    public string WidgetCaption
    {
      get { return edWidgetCaption.Text; }
      set { edWidgetCaption.Text = value; }
    }
    #endregion

    #region Constructor and helper methods
    /// <summary>
    /// Replaces the designer texts of both buttons, both labels and the window title with Messages
    /// strings; InitializeComponent must run first because it creates these controls.
    /// </summary>
    public EditWidgetWeb()
    {
      InitializeComponent();
      WidgetUIHelper.FormatStdButton(btCancel, Messages.BT_Cancel);
      WidgetUIHelper.FormatStdButton(btOK, Messages.BT_Save);
      lbTitle.Text = Messages.LB_Title;
      lbUrl.Text = Messages.LB_Url;
      this.Text = Messages.WWEB_EditText;
    }
    #endregion

    #region Event Handling Code
    private void btOK_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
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
      Infragistics.Win.Appearance appearanceCancel = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearanceOK = new Infragistics.Win.Appearance();
      this.btCancel = new UltraButton();
      this.btOK = new UltraButton();
      this.edWidgetCaption = new TextBox();
      this.lbTitle = new Label();
      this.edUrl = new TextBox();
      this.lbUrl = new Label();
      this.SuspendLayout();
      // 
      // btCancel
      // 
      appearanceCancel.BackColor = System.Drawing.Color.Teal;
      this.btCancel.Appearance = appearanceCancel;
      this.btCancel.ButtonStyle = (UIElementButtonStyle)20;
      this.btCancel.Location = new System.Drawing.Point(358, 64);
      this.btCancel.Name = "btCancel";
      this.btCancel.Size = new System.Drawing.Size(75, 23);
      this.btCancel.TabIndex = 10;
      this.btCancel.Text = "Cancel";
      this.btCancel.UseAppStyling = false;
      this.btCancel.UseOsThemes = DefaultableBoolean.False;
      this.btCancel.Click += new EventHandler(this.btCancel_Click);
      // 
      // btOK
      // 
      appearanceOK.BackColor = System.Drawing.Color.Teal;
      this.btOK.Appearance = appearanceOK;
      this.btOK.ButtonStyle = (UIElementButtonStyle)20;
      this.btOK.Location = new System.Drawing.Point(277, 64);
      this.btOK.Name = "btOK";
      this.btOK.Size = new System.Drawing.Size(75, 23);
      this.btOK.TabIndex = 9;
      this.btOK.Text = "Save";
      this.btOK.UseAppStyling = false;
      this.btOK.UseOsThemes = DefaultableBoolean.False;
      this.btOK.Click += new EventHandler(this.btOK_Click);
      // 
      // edWidgetCaption
      // 
      this.edWidgetCaption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edWidgetCaption.Location = new System.Drawing.Point(61, 12);
      this.edWidgetCaption.Name = "edWidgetCaption";
      this.edWidgetCaption.Size = new System.Drawing.Size(372, 20);
      this.edWidgetCaption.TabIndex = 8;
      // 
      // lbTitle
      // 
      this.lbTitle.AutoSize = true;
      this.lbTitle.Location = new System.Drawing.Point(28, 15);
      this.lbTitle.Name = "lbTitle";
      this.lbTitle.Size = new System.Drawing.Size(27, 13);
      this.lbTitle.TabIndex = 7;
      this.lbTitle.Text = "Title";
      // 
      // edUrl
      // 
      this.edUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edUrl.Location = new System.Drawing.Point(61, 38);
      this.edUrl.Name = "edUrl";
      this.edUrl.Size = new System.Drawing.Size(372, 20);
      this.edUrl.TabIndex = 12;
      // 
      // lbUrl
      // 
      this.lbUrl.AutoSize = true;
      this.lbUrl.Location = new System.Drawing.Point(28, 41);
      this.lbUrl.Name = "lbUrl";
      this.lbUrl.Size = new System.Drawing.Size(20, 13);
      this.lbUrl.TabIndex = 11;
      this.lbUrl.Text = "Url";
      // 
      // EditWidgetWeb
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(445, 93);
      this.Controls.Add(this.edUrl);
      this.Controls.Add(this.lbUrl);
      this.Controls.Add(this.btCancel);
      this.Controls.Add(this.btOK);
      this.Controls.Add(this.edWidgetCaption);
      this.Controls.Add(this.lbTitle);
      this.Name = "EditWidgetWeb";
      this.Text = "Edit Web Browser Widget";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
