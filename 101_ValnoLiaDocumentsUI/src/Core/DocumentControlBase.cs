/*
 * Binds an editor control to one field of a document object found through its enclosing
 * ViewerBase. When the control loads outside design mode, it creates a ControlDataProvider from
 * the Viewer and raises InitDataControl. The control's own handler for that event reads the bound
 * member's attributes to set ReadOnly. Load then calls the overridable OnBindDocument, where a
 * subclass wires its bindings through BindDocumentProperty. Value reads and writes the bound
 * member either as a "Table.Column" cell of a DataSet or as a reflected property.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using System.Drawing;

using ValnoLia.Localization;
using System.Resources;
using System.Data;
using Thread = System.Threading.Thread;

namespace ValnoLia.Documents.UI.Core
{
  /// <summary>
  /// Summary description for DocumentControlBase.
  /// </summary>
  public class DocumentControlBase : LocalizationUserControlBase, IDocumentControl
  {
    /// <summary>
    /// Null until Load runs, so Document, ContainerControl and Value all return null before then.
    /// </summary>
    public ControlDataProvider DataProvider;
    private bool ReadOnlyLocal = false;

    public event System.EventHandler InitDataControl;

    public const string DefaultControlPropertyName = "Value";

    private bool EnabledLocal = true;
    private string BindingMemberLocal = string.Empty;

    private object ValueLocal;

    private ViewerBase ViewerLocal;
    private System.ComponentModel.IContainer components;


    public DocumentControlBase()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    #region protected events
    /// <summary>
    /// The provider must exist before the InitDataControl handlers and OnBindDocument run, because
    /// both read DataProvider.Document.
    /// </summary>
    private void OnLoadControl(object sender, EventArgs e)
    {
      if (this.DesignMode)
        return;

      // Reading Viewer throws if no ancestor is a ViewerBase, so loading fails for a control
      // placed anywhere else.
      DataProvider = new ControlDataProvider(Viewer);

      if (InitDataControl != null)
        InitDataControl(this, new EventArgs());

      OnBindDocument();
    }

    private void DocumentLabeledControl_InitDataControl(object sender, System.EventArgs e)
    {
      // BindingAttributes is null when BindingMember is empty or the lookup fails, and
      // OnProcessFieldAttrubutes ignores a null collection.
      AttributeCollection ac = BindingAttributes;
      OnProcessFieldAttrubutes(ac);
    }
    #endregion

    #region public methods
    public virtual void OnBindDocument()
    {
      // the method must be overridden in the UI control in order to support binding
      return;
    }

    public void BindDocumentProperty(Control DocumentControl, string DocumentField)
    {
      // establish binding to business object
      if (this.DesignMode) return;

      try
      {
        // This binds the child's "Value" property with formatting on, so the document updates on
        // each property change. Any failure, such as an unknown field, is reported as a
        // DocumentsUIException.
        DocumentControl.DataBindings.Add(DocumentControlBase.DefaultControlPropertyName, this.DataProvider.Document, DocumentField, true, DataSourceUpdateMode.OnPropertyChanged);
      }
      catch (Exception ex)
      {
        // Only the message of the caught exception is kept; it is not attached as an inner
        // exception.
        throw new DocumentsUIException("Cannot bind document field '" + DocumentField + "': " + ex.Message);
      }
    }
    #endregion

    #region properties
    [Browsable(false), ReadOnly(true)]
    public virtual string BindingMember
    {
      get { return BindingMemberLocal; }
      set { BindingMemberLocal = value; }
    }

    [Browsable(false), Bindable(true)]
    public virtual object Value
    {
      get
      {
        if (this.DesignMode) { return null; }
        if (BindingMember == null || BindingMember.Length == 0) { return null; }
        if (Document == null) { return null; }

        // A DataSet document is read only through its first row, so a table with no rows throws
        // here.
        if (Document is System.Data.DataSet)
        {
          // BindingMember must then be "Table.Column": "Orders.Total" splits into
          // Tables["Orders"].Rows[0]["Total"], and a name without a dot makes bm[1] throw.
          String[] bm = BindingMember.Split('.');
          return ( Document as System.Data.DataSet).Tables[bm[0]].Rows[0][bm[1]];
        }

        // For other documents BindingMember names a public property; an unknown name makes
        // GetProperty return null, and the GetValue call then throws.
        return Document.GetType().GetProperty(BindingMember).GetValue(Document, null);
      }
      set
      {
        if (this.DesignMode) return;
        if (BindingMember == null || BindingMember.Length == 0) { return; }
        if (Document == null) { return; }

        if (Document is System.Data.DataSet)
        {
          String[] bm = BindingMember.Split('.');
          (Document as System.Data.DataSet).Tables[bm[0]].Rows[0][bm[1]] = value;
          return;
        }

        Document.GetType().GetProperty(BindingMember).SetValue(Document, value, null);
      }
    }

    [Browsable(false), Bindable(true)]
    public virtual string Text
    {
      // Text is separate from Value: it returns whatever was last assigned to Text, or null if
      // nothing was.
      get { return ValueLocal == null ? null : ValueLocal.ToString(); }
      set { ValueLocal = value; }
    }

    [Browsable(false), ReadOnly(true)]
    public new System.Windows.Forms.Form Form
    {
      get { return this.FindForm(); }
    }

    [Browsable(false), ReadOnly(false)]
    public ViewerBase Viewer
    {
      get
      {
        if (this.DesignMode) return null;

        // The first ViewerBase ancestor found is cached, so reparenting the control later does not
        // change the result.
        if (this.ViewerLocal == null)
        {
          Control p = this.Parent;
          while ( true )
          {
            if (p == null)
              throw new Exception("DocumentControlBase must be placed on WirelessDocumentViewerBase container only.");

            if (p is ViewerBase)
            {
              this.ViewerLocal = (ViewerBase) p;
              break;
            }

            p = p.Parent;
          };
        }

        return this.ViewerLocal;
      }
    }

    [Browsable(false), ReadOnly(true)]
    public object Document
    {
      get
      {
        if (DataProvider == null)
          return null;

        return DataProvider.Document;
      }
    }

    [Browsable(false), ReadOnly(true)]
    public ContainerBase ContainerControl
    {
      get
      {
        if (DataProvider == null)
          return null;

        return DataProvider.ContainerControl;
      }
    }

    protected AttributeCollection BindingAttributes
    {
      get
      {
        if (BindingMember == null || BindingMember.Length == 0) { return null; }

        try
        {
          // Any exception from this lookup, such as DataProvider still being null before Load, is
          // swallowed, and the property yields null.
          PropertyDescriptor property = TypeDescriptor.GetProperties(DataProvider.Document)[BindingMember];
          return property?.Attributes;
        }
        catch { }

        return null;
      }
    }

    public virtual void OnProcessFieldAttrubutes(AttributeCollection bindingAttributes)
    {
      if (bindingAttributes == null) return;
      // The exact type is compared, so subclasses of ReadOnlyAttribute are skipped; if several
      // match, the last one sets ReadOnly.
      foreach (Attribute attribute in bindingAttributes)
        if (attribute.GetType() == typeof(ReadOnlyAttribute))
        {
          ReadOnlyAttribute prop = (ReadOnlyAttribute)attribute;
          this.ReadOnly = prop.IsReadOnly;
        }
    }
    #endregion

    /// <summary>
    /// No-op hooks that a subclass overrides to show or clear a validation message.
    /// </summary>
    public virtual void ShowErrorMessage(string Message) { }
    public virtual void HideErrorMessage() { }

    [Browsable(false), ReadOnly(true)]
    public virtual bool ReadOnly
    {
      get { return ReadOnlyLocal; }
      set
      {
        ReadOnlyLocal = value;
      }
    }

    /// <summary>
    /// This flag is stored locally and is separate from the inherited Control.Enabled, so setting
    /// it here does not enable or disable the underlying control.
    /// </summary>
    [Browsable(false), ReadOnly(true)]
    public virtual bool Enabled
    {
      get { return EnabledLocal; }
      set
      {
        EnabledLocal = value;
      }
    }
    
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      // 
      // DocumentControlBase
      // 
      this.SuspendLayout();
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "DocumentControlBase";
      this.Size = new System.Drawing.Size(210, 21);
      this.Load += new System.EventHandler(this.OnLoadControl);
      this.InitDataControl += new System.EventHandler(this.DocumentLabeledControl_InitDataControl);
      this.ResumeLayout(false);
    }
    #endregion
  }

  /// <summary>
  /// Thrown by BindDocumentProperty when adding a data binding fails.
  /// </summary>
  public class DocumentsUIException : System.ApplicationException
  {
    public DocumentsUIException(string message)
      : base(message)
    {

    }
  }
}
