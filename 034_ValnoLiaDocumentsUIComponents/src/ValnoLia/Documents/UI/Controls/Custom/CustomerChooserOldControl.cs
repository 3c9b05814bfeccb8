/*
 * Lets a document field hold a customer ID while showing that customer's name in a text editor
 * with Select and Delete buttons. Assigning Value stores the ID, passes it to base.Value and sends
 * a spFindCustomer request; OnResponse turns the returned row into a display name. Typing marks
 * the editor dirty, and Enter or leaving the editor then runs a quick search through an
 * AccountsManager form created by reflection, whose Selected event feeds back into Value. The
 * isDirty flag and customerID are the shared state: SetCustomerName clears the flag after writing
 * a name so that name does not start a search, and customerID stops repeat lookups for the same
 * ID.
 */
namespace ValnoLia.Documents.UI.Controls.Custom
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Infragistics.Win.UltraWinEditors;

    using ValnoLia.Documents.UI.Core;
    using WirelessClient;
    using MelreVex.Wireless.Client;
    using ValnoLia.Documents.UI.Dictionaries;
    using System.Reflection;
    using System.Data;
    using System.IO;

    /// <summary>
    /// old customer component
    /// </summary>
    [ToolboxBitmap(typeof(UltraTextEditor))]
    public class CustomerChooserOldControl : DocumentControlContainerBase
    {
        #region Class Objects

        /// <summary>
        /// if user edit text
        /// </summary>
        private Boolean isDirty = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// customer text editor
        /// </summary>
        private UltraTextEditor textEditor;

        /// <summary>
        /// message component
        /// </summary>
        private RequestComponent messaging = new RequestComponent();

        /// <summary>
        /// The customer ID.
        /// </summary>
        private Int32 customerID = -1;
                        
        #endregion

        #region Constructors
        /// <summary>
        /// init
        /// </summary>
        public CustomerChooserOldControl()
        {
            // InitializeComponent must run first because it creates textEditor, which the next
            // line hands to the base class.
            this.InitializeComponent();

            // important
            this.EditControl = this.textEditor;

            // localization
            try
            {
                (this.textEditor.ButtonsRight[0] as EditorButton).Text = "...";
                (this.textEditor.ButtonsRight[1] as EditorButton).Text = "X";
                // Any failure in this block is swallowed, so whatever the designer already set
                // stays in place, such as the "<All>" null text.
                this.textEditor.NullText = this.GetLocalizedString("AllWord");
            }
            catch
            {
            }
        }
        #endregion


        #region Class Properties
        /// <summary>
        /// Gets TextEditor
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public UltraTextEditor TextEditor
        {
            // Returns null if EditControl is ever replaced by a control that is not an
            // UltraTextEditor.
            get { return this.EditControl as UltraTextEditor; }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Gets and Sets editor text
        /// </summary>
        [Browsable(false)]
        [Bindable(true)]
        override public String Text
        {
            get
            {
                // EditControl can still be null before the constructor assigns it, so the getter
                // falls back to the base text.
                if (this.EditControl == null)
                    return base.Text;

                return this.EditControl.Text;
            }
            set
            {
                this.EditControl.Text = value;
            }
        }

        /// <summary>
        /// Gets whether the user has edited the text
        /// </summary>
        [Browsable(false)]
        [Bindable(true)]
        public bool IsDirty
        {
            get { return this.isDirty; }
        }


        /// <summary>
        /// binding value
        /// </summary>
        [Browsable(false)]
        [Bindable(true)]
        override public Object Value
        {
            get { return base.Value; }
            set
            {
                // Only boxed Int32 values are accepted; null, long or any other type is ignored
                // and leaves both customerID and base.Value unchanged.
                if (value == null || !(value is int))
                    return;

                // customerID starts at -1, so the first assignment of any other int goes through.
                // Repeating the current ID sends no second lookup.
                if (this.customerID == (int)value)
                    return;

                // Held before the document is written: Mono's binding pushes the written value
                // back into this setter at once, which then finds it held.
                this.customerID = (int)value;
                base.Value = value;

                // An ID of 0 means no customer: the text is blanked and no server request is made.
                if (this.customerID == 0)
                {
                    this.Text = String.Empty;

                    return;
                }

                // The lookup searches CUSTOMER_ID within the current store and asks for the result
                // table under the name "customers", which OnResponse reads back by that name.
                var message = new wscommon.RequestMessage("sp_execute", "spFindCustomer");
                message.addParameter("FieldName", "CUSTOMER_ID");
                message.addParameter("FieldValue", (long)this.customerID);
                message.addParameter("ActiveStoreID", (Int64)ApplicationClient.GetCurrentStoreIdentity());
                message.addReturnTable("customers");
                // OnResponse is registered as the callback that receives the raw response string
                // for this request.
                this.messaging.SendRequest(new RequestComponent.OnResponseFunctionPointer(this.OnResponse), message.ToString());
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Binding
        /// <summary>
        /// binding
        /// </summary>
        public override void OnBindDocument()
        {
            if (this.DesignMode)
                return;

            // A missing BindingMember is a setup error, so it throws with the control name, its
            // type and the viewer name rather than binding nothing.
            if (this.BindingMember == null || this.BindingMember.Length == 0)
            {
                throw new DocumentsUIException(
                    String.Format(
                    "{0}({1}) in {2} : "
                    + "You have to set BindingMember property in contructor of your control",
                    this.Name,
                    this.GetType().ToString(),
                    this.Viewer.Name));
            }
            // Binds this control to the document member so document changes reach the Value setter
            // and Value changes reach the document.
            this.BindDocumentProperty(this, this.BindingMember);

            base.OnBindDocument();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Deletes  Customer
        /// </summary>
        private void DeleteCustomer()
        {
            // Clearing the name first also resets the dirty flag. Value = 0 then blanks the text
            // and skips the lookup, or does nothing if the ID is already 0.
            this.SetCustomerName(String.Empty);
            this.Value = 0;
        }

        /// <summary>
        /// Opens Customer selection form
        /// </summary>		
        private void SelectCustomer()
        {
            try
            {
                // Type.GetType returns null when the type cannot be loaded; the
                // NullReferenceException from the next calls then reaches the catch below.
                Type type = Type.GetType("WirelessClient.Manage.Accounts.AccountsManager, ClientLibrary");

                WirelessBaseForm form = TaskManager.Instance.CreateForm(type, false) as WirelessBaseForm;

                // Manager_Selected receives the user's choice, so it must be attached before the
                // form is shown.
                type.GetEvent("Selected")
                    .AddEventHandler(form, new ObjectSelectedEventHandler(this.Manager_Selected));

                type.GetMethod("SetSelectMode", Type.EmptyTypes)
                    .Invoke(form, null);

                form.Show();
            }
            catch (Exception exception)
            {
                WorkspaceCore.HandleException(exception);
            }
        }

        private void QuickSearch(string Query)
        {
            // An empty or null query clears the current customer instead of searching.
            if (Query == null || Query.Length == 0)
            {
                DeleteCustomer();
                return;
            }

            // Builds the same AccountsManager form as SelectCustomer. Unlike SelectCustomer, this
            // method has no try/catch, so exceptions go to the caller: ProcessCmdKey or
            // textEditor_Leave.
            Type type0 = Type.GetType("WirelessClient.Manage.Accounts.AccountsManager, ClientLibrary");

            WirelessBaseForm form = TaskManager.Instance.CreateForm(type0, false) as WirelessBaseForm;

            type0.GetMethod("SetSelectMode", Type.EmptyTypes)
                .Invoke(form, null);

            type0
                .GetEvent("Selected")
                .AddEventHandler(form, new ObjectSelectedEventHandler(this.Manager_Selected));

            // TryToSearch receives the typed text. When it returns true, the form is not shown
            // here; when it returns false, the typed text is undone and the form is shown for
            // manual choice.
            if (!(bool)type0
                .GetMethod("TryToSearch")
                .Invoke(form, new object[] { Query }))
            {
                this.TextEditor.Undo(); // if next step is textEditor_Leave, without this line textEditor.Text will run twice
                ClearDirty();
                form.Show();
            }
        }

        /// <summary>
        /// Replaces the static customer names with localized one.
        /// Localized one is made of the last name, a comma and the first name
        /// </summary>
        /// <param name="FirstName">Customer First Name</param>
        /// <param name="LastName">Customer Last Name</param>
        /// <param name="CompanyName">Customer Company Name</param>
        /// <returns>Returns the localized name of the Customer</returns>
        private string MakeCustomerName(string FirstName, string LastName, string CompanyName)
        {
            // If company name is not empty, then return that company name
            if (CompanyName != null && CompanyName.Length > 0)
            {
                // A non-empty company name takes priority over the personal names.
                return CompanyName;
            }
            else
            {
                // return empty string if all parameters are empty
                return string.Format("{0}, {1}", LastName, FirstName).Trim(new char[] { ' ', ',' });
            }
        }

        /// <summary>
        /// Updates information about current Customer.
        /// </summary>
        /// <param name="customerName">Name of the Customer</param>
        private void SetCustomerName(string customerName)
        {
            // Setting Text fires textEditor_TextChanged, which marks the editor dirty, so
            // ClearDirty must come after it or the name would trigger a quick search.
            Text = customerName;
            ClearDirty();
        }

        /// <summary>
        /// Marks customer editor as dirty
        /// </summary>
        private void SetDirty()
        {
            this.isDirty = true;
        }

        /// <summary>
        /// Removes customer editor dirty flag 
        /// Dirty flag is used to check if customer has changed and perform search only on changed editor
        /// </summary>
        private void ClearDirty()
        {
            this.isDirty = false;
        }
        #endregion

        #region Events
        /// <summary>
        /// handle edit action cliking
        /// </summary>		
        private void textEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // The keys match the Key values given to the two editor buttons in
            // InitializeComponent; any other key is ignored.
            switch (e.Button.Key)
            {
                case "Delete":
                    this.DeleteCustomer();
                    break;

                case "Select":
                    this.SelectCustomer();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Handle Get Manager.Selected event
        /// </summary>		
        private void Manager_Selected(object sender, ObjectSelectedEventArgs e)
        {
            // Only the first selected object is used, and only if it is a Customer; an empty
            // selection or another type changes nothing.
            MelreVex.Wireless.Business.Dictionaries.Customer customer =
                (e.SelectedObjects.Length > 0 ? e.SelectedObjects[0] as MelreVex.Wireless.Business.Dictionaries.Customer : null);

            if (customer != null)
            {
                // If the ID changed, this assignment also sends the spFindCustomer lookup. The
                // name is filled straight away from the selected object below.
                this.Value = customer.CustomerID;

                string CustomerName = this.MakeCustomerName(customer.FirstName,
                                                            customer.LastName,
                                                            customer.CompanyName);

                this.SetCustomerName(CustomerName);
            }
        }

        /// <summary>
        /// Search Response
        /// </summary>
        /// <param name="response">Server response string</param>
        public void OnResponse(string response)
        {
            try
            {
                // Returns with no change when messaging.TryResponse rejects the response.
                if (this.messaging.TryResponse(response) == false)
                    return;

                try
                {
                    wscommon.ResponseMessage message = wscommon.ResponseMessage.RestoreObject(response);
                    DataSet ds = new DataSet();
                    ds.ReadXml(new StringReader(message.Data));

                    //check recordcounter table first
                    string recordcounter = "0";
                    // The record count is read from the second table's first cell. With only one
                    // table the count stays "0", so the name is left unchanged.
                    if (ds.Tables.Count > 1)
                    {
                        recordcounter = ds.Tables[1].Rows[0].ItemArray[0].ToString();
                    } //end if

                    // A non-numeric count, or a missing "customers" table or row, throws and is
                    // handled by the inner catch.
                    if (int.Parse(recordcounter) > 0)
                    {
                        DataTable customers = ds.Tables["customers"];

                        string CustomerName = this.MakeCustomerName(Convert.ToString(customers.Rows[0]["FirstName"]),
                                                                    Convert.ToString(customers.Rows[0]["LastName"]),
                                                                    Convert.ToString(customers.Rows[0]["CompanyName"]));

                        this.SetCustomerName(CustomerName);
                    }
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            }
            catch (Exception ex)
            {
                // The outer catch covers exceptions thrown by TryResponse itself.
                WorkspaceCore.HandleException(ex);
            }
        }
        #endregion

        #region Keyboard Handling
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Control control = Control.FromHandle(msg.HWnd);

            if (keyData == Keys.Return ||
                keyData == Keys.Return)
            {
                // Only key-down Return messages are handled here; all other keys and messages go
                // to the base at the end.
                if (msg.Msg == 0x0100)  // WM_KEYDOWN
                {
                    if (this.IsDirty == true)
                    {
                        // When the text was edited, Return starts a quick search and is consumed,
                        // so the base never sees it.
                        this.QuickSearch(Text);
                        return true;
                    }
                    else
                    {
                        // AcceptsReturn is off only during the base call and is restored at once,
                        // so the editor does not take this unedited Return for itself.
                        this.TextEditor.AcceptsReturn = false;
                        Boolean response = base.ProcessCmdKey(ref msg, keyData);
                        this.TextEditor.AcceptsReturn = true;

                        return response;
                    }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Text Box Events
        private void textEditor_Leave(object sender, EventArgs e)
        {
            if (this.IsDirty == true)
            {
                // Leaving an edited editor searches in the same way as pressing Return.
                this.QuickSearch(Text);
            }
        }

        private void textEditor_TextChanged(object sender, EventArgs e)
        {
            // Any text change, including one made in code, sets the flag; the code that writes
            // text must clear it afterwards.
            this.SetDirty();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.textEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditor
            // 
            this.textEditor.AcceptsReturn = true;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Left;
            this.textEditor.Appearance = appearance1;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
            editorButton1.Appearance = appearance2;
            editorButton1.Key = "Select";
            editorButton1.Tag = "Select";
            editorButton1.Text = "...";
            editorButton1.Width = 22;
            appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
            editorButton2.Appearance = appearance3;
            editorButton2.Key = "Delete";
            editorButton2.Tag = "Delete";
            editorButton2.Text = "X";
            editorButton2.Width = 21;
            this.textEditor.ButtonsRight.Add(editorButton1);
            this.textEditor.ButtonsRight.Add(editorButton2);
            this.textEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEditor.Location = new System.Drawing.Point(0, 0);
            this.textEditor.Name = "textEditor";
            this.textEditor.NullText = "<All>";
            this.textEditor.Size = new System.Drawing.Size(210, 21);
            this.textEditor.TabIndex = 0;
            this.textEditor.TextChanged += new System.EventHandler(this.textEditor_TextChanged);
            this.textEditor.Leave += new System.EventHandler(this.textEditor_Leave);
            this.textEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.textEditor_EditorButtonClick);
            // 
            // CustomerChooserOldControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textEditor);
            this.Name = "CustomerChooserOldControl";
            ((System.ComponentModel.ISupportInitialize)(this.textEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
