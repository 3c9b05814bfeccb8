using System;

namespace ValnoLia.Client.CRM.TemplateEditor
{
  internal class MailMergeDebugScreen : System.Windows.Forms.Form
  {
    private MicrosoftWordEditorControl _editor;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;


    private Infragistics.Win.Misc.UltraButton buttonRunMerge;
    private Infragistics.Win.Misc.UltraLabel labelDS;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorDS;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorDoc;
    private Infragistics.Win.Misc.UltraLabel labelDoc;

    /// <summary>
    /// Initializes a new instance of the MailMergeDebugScreen class.
    /// </summary>
    public MailMergeDebugScreen()
    {
      this.InitializeComponent();
    }
    public MailMergeDebugScreen(MicrosoftWordEditorControl editor)
    {
      this.InitializeComponent();
      this._editor = editor;
    }

    private void buttonRunMerge_Click(object sender, EventArgs e)
    {
      MicrosoftWordHelper.DoMailMerge(textEditorDoc.Text, textEditorDS.Text);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailMergeDebugScreen));
      this.buttonRunMerge = new Infragistics.Win.Misc.UltraButton();
      this.labelDS = new Infragistics.Win.Misc.UltraLabel();
      this.textEditorDS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.textEditorDoc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.labelDoc = new Infragistics.Win.Misc.UltraLabel();
      ((System.ComponentModel.ISupportInitialize)(this.textEditorDS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditorDoc)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonRunMerge
      // 
      this.buttonRunMerge.Location = new System.Drawing.Point(40, 56);
      this.buttonRunMerge.Name = "buttonRunMerge";
      this.buttonRunMerge.Size = new System.Drawing.Size(98, 23);
      this.buttonRunMerge.TabIndex = 0;
      this.buttonRunMerge.Text = "&Run MailMerge";
      this.buttonRunMerge.Click += new System.EventHandler(this.buttonRunMerge_Click);
      // 
      // labelDS
      // 
      this.labelDS.Location = new System.Drawing.Point(10, 9);
      this.labelDS.Name = "labelDS";
      this.labelDS.Size = new System.Drawing.Size(23, 14);
      this.labelDS.TabIndex = 1;
      this.labelDS.Text = "DS:";
      // 
      // textEditorDS
      // 
      this.textEditorDS.Location = new System.Drawing.Point(40, 5);
      this.textEditorDS.Name = "textEditorDS";
      this.textEditorDS.Size = new System.Drawing.Size(494, 21);
      this.textEditorDS.TabIndex = 2;
      this.textEditorDS.Text = "c:\\temp\\ds2.csv";
      // 
      // textEditorDoc
      // 
      this.textEditorDoc.Location = new System.Drawing.Point(40, 29);
      this.textEditorDoc.Name = "textEditorDoc";
      this.textEditorDoc.Size = new System.Drawing.Size(494, 21);
      this.textEditorDoc.TabIndex = 4;
      this.textEditorDoc.Text = "C:\\temp\\47f691a4-3139-4a26-9127-9d49957aa2d0.docx";
      // 
      // labelDoc
      // 
      this.labelDoc.Location = new System.Drawing.Point(6, 32);
      this.labelDoc.Name = "labelDoc";
      this.labelDoc.Size = new System.Drawing.Size(27, 14);
      this.labelDoc.TabIndex = 3;
      this.labelDoc.Text = "Doc:";
      // 
      // MailMergeDebugScreen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(595, 258);
      this.Controls.Add(this.textEditorDoc);
      this.Controls.Add(this.labelDoc);
      this.Controls.Add(this.textEditorDS);
      this.Controls.Add(this.labelDS);
      this.Controls.Add(this.buttonRunMerge);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "MailMergeDebugScreen";
      this.Text = "Mail Merge Debug Screen";
      ((System.ComponentModel.ISupportInitialize)(this.textEditorDS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditorDoc)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

  }
}
