/*
 * A Windows Forms viewer that lists existing customers similar to the one being entered and lets
 * the user update one of them, view one, add a new customer or cancel. On Load it sets up the host
 * form, binds and lays out the grid from Document.Customers, then MarkDuplicates bolds the cells
 * that equal the requested values, masks SSNs, formats phones and counts the bold cells per row
 * into Duplicates. Selecting a row enables the Update and View buttons through OKEnabled. The SSN
 * pattern comes from SSNMask, which asks the server for the selected country and caches the regex
 * and star pattern in static fields shared by every instance.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Components;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.Document.Control;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using ValnoLia.Documents.UI.Controls;

using ValnoLia.Documents.Client.Common;


using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Localization;
using MelreVex.Wireless.Client.Client.Interfaces;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using ValnoLia.Client.Modules.Properties;

namespace ValnoLia.Client.Modules.Customer
{
    internal class SimilarCustomerChooserViewer : OrdinaryViewerBase
    {
        /// <summary>
        /// Cached SSN pattern. It stays null until SSNMask finds a rule, so a failed or unmatched
        /// lookup is tried again on the next access.
        /// </summary>
        private static Regex ssnmask = null;
        /// <summary>
        /// Replacement text for the SSN regex: only the third group is kept. With the 3-2-4
        /// pattern, "123456789" becomes "***-**-6789". SSNMask overwrites it for fr-CA.
        /// </summary>
        private static string ssnstarmask = "***-**-$3";
        
        private System.ComponentModel.IContainer components = null;
        private CounterLabelControl counterLabelControl;
        private Panel panelBottom;
        private UltraLabel labelLineBottom;
        private UltraButton buttonSelect;
        private UltraButton buttonCancel;
        private UltraButton buttonCreateNew;
        private Panel panelTop;
        private UltraLabel ultraLabel1;
        private UltraLabel labelTitle;
        private UltraLabel ultraLabel2;
        private UltraPictureBox pictureBoxIcon;
        public DetailsGridBase Grid;
        private UltraButton buttonView;

        /// <summary>
        /// Built at the end of SetupGrid and used by the Update and View handlers to find the
        /// selected row.
        /// </summary>
        GridHelper _gridHelper;
        private IShowCustomer _manager;
        private object _managerLock = new object();

        #region Constructors & Destructors

        /// <summary>
        /// The counter sits on the bottom panel, and its number is drawn in white.
        /// </summary>
        public SimilarCustomerChooserViewer()
        {
            InitializeComponent();
            counterLabelControl.SetCounterColor( Color.White );
        }

        #endregion Constructors & Destructors
        #region Public Properties

        /// <summary>
        /// Typed view of the base document. It is null when the base holds another document type.
        /// </summary>
        public SimilarCustomerChooserDocument Document
        {
            get
            {
                return base.Document as SimilarCustomerChooserDocument;
            }
        }

        /// <summary>
        /// On first access it creates the accounts manager form by type name through TaskManager,
        /// passing false, and hides it. The lock makes sure each viewer creates at most one and
        /// reuses it afterwards.
        /// </summary>
        public IShowCustomer AccountManager
        {
            get
            {
                lock ( _managerLock )
                {
                    if ( _manager == null )
                    {
                        _manager = ( IShowCustomer ) TaskManager.Instance.CreateForm(
                            "WirelessClient.Manage.Accounts.AccountsManager", "ClientLibrary", new object[]{false} );
                        ( _manager as Form ).Hide();
                    }
                    return _manager;
                }
            }
        }
        #endregion Public Properties

        /// <summary>
        /// Binds the grid, hides every column, then unhides and formats only the ones needed. Any
        /// failure, such as a missing column key, stops the remaining setup and goes to
        /// WorkspaceCore.HandleException, while EndUpdate still runs in finally.
        /// </summary>
        private void SetupGrid()
        {
            try
            {
                Grid.BeginUpdate();

                Grid.DataSource = Document.Customers;

                FormBase.SetGridStylePOS( Grid );

                DetailsGridBase.HideAllColumns( Grid );

                Grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                Grid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
                Grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
                Grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

                Grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                // AccountType is always shown, with an empty header. Its stored codes are shown as
                // words through the value list added further down.
                Grid.GetColumnByKey( "AccountType" ).Hidden = false;
                Grid.FormatColumn( "AccountType", "",
                    false, DetailsGridBase.ColumnFormat.Custom, Infragistics.Win.HAlign.Center, 0, 80 );
                Grid.GetColumnByKey( "AccountType" ).CellAppearance.ForeColor = Color.RoyalBlue;
                Grid.GetColumnByKey( "AccountType" ).AutoSizeMode = ColumnAutoSizeMode.None;
                Grid.GetColumnByKey( "AccountType" ).MaxWidth = 80;


                Grid.FormatColumn( "FirstName", "First Name",
                    false, DetailsGridBase.ColumnFormat.Custom, Infragistics.Win.HAlign.Right, 1, 90 );

                Grid.FormatColumn( "MI", "MI",
                    false, DetailsGridBase.ColumnFormat.Custom, Infragistics.Win.HAlign.Center, 2, 90 );
                Grid.GetColumnByKey("MI").MaxWidth = 22;

                Grid.FormatColumn( "LastName", "Last Name",
                    false, DetailsGridBase.ColumnFormat.Custom, Infragistics.Win.HAlign.Left, 3, 90 );

                Grid.FormatColumn( "CompanyName", "Company",
                    false, DetailsGridBase.ColumnFormat.Custom, Infragistics.Win.HAlign.Center, 4, 75 );

                // "P" shows the person name columns, "B" shows only Company, and null shows both
                // sets. Any other value leaves all four name columns hidden.
                if ( Document.RequestedAccountType == "P" )
                {
                    Grid.GetColumnByKey( "FirstName" ).Hidden = false;
                    Grid.GetColumnByKey( "MI" ).Hidden = false;
                    Grid.GetColumnByKey( "LastName" ).Hidden = false;
                }

                else if ( Document.RequestedAccountType == "B" )
                {
                    Grid.GetColumnByKey( "CompanyName" ).Hidden = false;
                }

                else if ( Document.RequestedAccountType == null )
                {
                    Grid.GetColumnByKey( "FirstName" ).Hidden = false;
                    Grid.GetColumnByKey( "MI" ).Hidden = false;
                    Grid.GetColumnByKey( "LastName" ).Hidden = false;
                    Grid.GetColumnByKey( "CompanyName" ).Hidden = false;
                }

                // Phone and E-Mail are shown whatever the account type is.
                Grid.GetColumnByKey( "PrimaryPhone" ).Hidden = false;
                Grid.FormatColumn( "PrimaryPhone", "Phone",
                    false, DetailsGridBase.ColumnFormat.Custom, Infragistics.Win.HAlign.Center, 5, 90 );
                Grid.GetColumnByKey( "PrimaryPhone" ).MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
                Grid.GetColumnByKey( "PrimaryPhone" ).PerformAutoResize();

                Grid.GetColumnByKey( "EMail" ).Hidden = false;
                Grid.FormatColumn( "EMail", "E-Mail",
                    false, DetailsGridBase.ColumnFormat.Custom, Infragistics.Win.HAlign.Center, 6, 75 );

                // Driver License is visible only for personal requests, but it is formatted in
                // every case.
                if ( Document.RequestedAccountType == "P" )
                {
                    Grid.GetColumnByKey( "DriverLicenseNumber" ).Hidden = false;
                }

                Grid.FormatColumn( "DriverLicenseNumber", "Driver License",
                    false, DetailsGridBase.ColumnFormat.Custom, Infragistics.Win.HAlign.Center, 7, 75 );
                Grid.GetColumnByKey( "DriverLicenseNumber" ).MinLength = 110 ;

                Grid.GetColumnByKey( "SSN" ).Hidden = false;
                // Takes the localized SSN caption from the first matching label row. If no row
                // matches, indexing [0] throws and the rest of the setup is skipped.
                var ssnColumnEntry = WirelessClient.ApplicationClient.dataset.LocalizationLabels
                    .Select( "[ReferenceCaption] = 'SSN'" ) as WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[];
                var currentLanguage = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code;

                // en-US gets "<caption>/TaxID", fr-CA gets a French tax-id prefix before the
                // caption, and any other language gets the caption alone.
                if ( "en-US" == currentLanguage )
                {
                    Grid.FormatColumn( "SSN", ssnColumnEntry[0].Caption + "/TaxID",
                        false, DetailsGridBase.ColumnFormat.Custom, Infragistics.Win.HAlign.Center, 8, 75 );
                }
                else if ( "fr-CA" == currentLanguage )
                {
                    Grid.FormatColumn( "SSN", "identifiant taxe/" + ssnColumnEntry[0].Caption,
                        false, DetailsGridBase.ColumnFormat.Custom, Infragistics.Win.HAlign.Center, 8, 75 );
                }
                else
                {
                    Grid.FormatColumn( "SSN", ssnColumnEntry[0].Caption,
                        false, DetailsGridBase.ColumnFormat.Custom, Infragistics.Win.HAlign.Center, 8, 75 );
                }

                Grid.GetColumnByKey( "SSN" ).CellDisplayStyle = CellDisplayStyle.FormattedText;
                Grid.GetColumnByKey( "SSN" ).CellAppearance.FontData.Name = "Tahoma";
                Grid.GetColumnByKey( "SSN" ).MinLength = 110;
                Grid.GetColumnByKey( "SSN" ).MaxWidth = 110;

                // Maps the codes P and B to Personal and Business. TextOnly shows the text instead
                // of the code.
                ValueList AccountTypeList = Grid.DisplayLayout.ValueLists.Add( "Account Types List" );
                AccountTypeList.ValueListItems.Add( "P", "Personal" );
                AccountTypeList.ValueListItems.Add( "B", "Business" );

                Grid.SetColumnValueList( "AccountType", "Account Types List",
                    DetailsGridBase.ValueListType.TextOnly );

                // Created only after the layout is final, so the helper sees the configured grid.
                _gridHelper = new GridHelper( Grid );

                Grid.Select();
            }

            catch ( Exception ex )
            {
                WorkspaceCore.HandleException( ex );

            }
            finally
            {
                Grid.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the SSN regex once. It sends sp_execute for spCRMCountry_GetList, reads the
        /// returned XML into a DataSet and takes the CountryCode of the first row with IsSelected
        /// true. With no selected country it uses the 3-2-4 pattern. Otherwise the first language
        /// whose code contains the country code decides: fr-CA uses 3-3-3 with "***-***-$3", and
        /// every other language uses 3-2-4. If no language matches, the field stays null.
        /// </summary>
        public static Regex SSNMask
        {
            get
            {
                if ( ssnmask == null )
                {
                    wscommon.RequestMessage request = new wscommon.RequestMessage( "sp_execute", "spCRMCountry_GetList" );

                    request.addParameter( "RETURN_TABLE", "CRMCountry" );

                    // This call sits outside the try, so an exception from it reaches the caller.
                    string responseString = TransportFacade.CallSendToServer( request.ToString(), null );

                    try
                    {
                        var returnMessage = wscommon.ResponseMessage.RestoreObject( responseString );

                        using (DataSet ds = new DataSet())
                        {
                            ds.ReadXml(new System.IO.StringReader(returnMessage.Data));
                            string countryCode = string.Empty;
                            // The loop stops at the first selected row, so later selected rows are
                            // ignored.
                            foreach (System.Data.DataRow dr in ds.Tables["CRMCountry"].Rows)
                            {
                                if (Convert.ToBoolean(dr["IsSelected"]))
                                {
                                    countryCode = Convert.ToString(dr["CountryCode"]);
                                    break;
                                }
                            }

                            if (string.IsNullOrEmpty(countryCode))
                            {
                                ssnmask = new Regex("(\\d{3})(\\d{2})(\\d{4})");
                            }
                            else
                            {
                                foreach (Language language in WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.Languages)
                                {
                                    // Substring match. For example, code "CA" matches "fr-CA", and
                                    // "123456789" then shows as "***-***-789".
                                    if (language.Code.Contains(countryCode))
                                    {
                                        switch (language.Code)
                                        {
                                            case "fr-CA":
                                                ssnmask = new Regex("(\\d{3})(\\d{3})(\\d{3})");
                                                ssnstarmask = "***-***-$3";
                                                break;
                                            case "en-US":
                                                ssnmask = new Regex("(\\d{3})(\\d{2})(\\d{4})");
                                                ssnstarmask = "***-**-$3";
                                                break;
                                            default:
                                                ssnmask = new Regex("(\\d{3})(\\d{2})(\\d{4})");
                                                ssnstarmask = "***-**-$3";
                                                break;
                                        }
                                        break;
                                    }
                                }
                            }
                        }

                    }

                    catch (Exception ex)
                    {
                        // Parse failures are only logged. The field stays null, and MarkDuplicates
                        // falls back to its own pattern.
                        WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                    }
                }

                return ssnmask;
            }
        }

        /// <summary>
        /// Walks every grid row. It bolds each cell equal to the matching Requested value,
        /// reformats MI, SSN and phone for display, and adds the number of bold cells to
        /// Duplicates. Every Requested string must be non-null because its Length is read. Last
        /// name, company, e-mail and license are lowercased before comparing, but the requested
        /// value is used as given.
        /// </summary>
        private void MarkDuplicates()
        {
            // SSNMask can return null, so the 3-2-4 pattern is the fallback.
            Regex ssnNormalizationRegex = SSNMask ?? new Regex("(\\d{3})(\\d{2})(\\d{4})");
            // Ten-digit phone split 3-3-4.
            Regex primaryNormalizationRegex = new Regex("(\\d{3})(\\d{3})(\\d{4})");

            foreach( UltraGridRow row in Grid.Rows )
            {
                if ( Document.RequestedLastName.Length >0 && Convert.ToString( row.Cells[ "LastName" ].Value ).ToLower().Equals( Document.RequestedLastName ) )
                    row.Cells[ "LastName" ].Appearance.FontData.Bold = DefaultableBoolean.True;

                if ( Document.RequestedCompanyName.Length >0 && Convert.ToString( row.Cells[ "CompanyName" ].Value ).ToLower().Equals( Document.RequestedCompanyName ) )
                    row.Cells[ "CompanyName" ].Appearance.FontData.Bold = DefaultableBoolean.True;

                if ( Document.RequestedPrimaryPhone.Length >0 && Convert.ToString( row.Cells[ "PrimaryPhone" ].Value ).Equals( Document.RequestedPrimaryPhone ) )
                    row.Cells[ "PrimaryPhone" ].Appearance.FontData.Bold = DefaultableBoolean.True;

                if ( Document.RequestedEMail.Length >0 && Convert.ToString( row.Cells[ "EMail" ].Value ).ToLower().Equals( Document.RequestedEMail ) )
                    row.Cells[ "EMail" ].Appearance.FontData.Bold = DefaultableBoolean.True;

                if ( Document.RequestedSSN.Length >0 && Convert.ToString( row.Cells[ "SSN" ].Value ).Equals( Document.RequestedSSN ) )
                    row.Cells[ "SSN" ].Appearance.FontData.Bold = DefaultableBoolean.True;

                if ( Document.RequestedDriverLicense.Length >0 && Convert.ToString( row.Cells[ "DriverLicenseNumber" ].Value ).ToLower().Equals( Document.RequestedDriverLicense ) )
                    row.Cells[ "DriverLicenseNumber" ].Appearance.FontData.Bold = DefaultableBoolean.True;
                
                // A non-empty middle initial gets a period, for example "J" becomes "J.".
                if (Convert.ToString(row.Cells["MI"].Value).Length > 0 )
                    row.Cells["MI"].Value = string.Format("{0}.", Convert.ToString(row.Cells["MI"].Value));
                
                try
                {
                    // Pads the numeric SSN to nine digits, so 12345678 becomes "012345678". A
                    // requested SSN with a leading zero can therefore match here even when the raw
                    // value did not. The value is then masked. If parsing fails, the cell keeps
                    // its raw value.
                    string ssn = string.Format("{0:000000000}", int.Parse(Convert.ToString(row.Cells["SSN"].Value)));
                    if (Document.RequestedSSN.Length > 0 && ssn.Equals(Document.RequestedSSN))
                        row.Cells["SSN"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    row.Cells["SSN"].Value =  ssnNormalizationRegex.Replace(ssn, ssnstarmask);
                }
                catch { }

                try
                {
                    // Parses the phone as a number and pads it to ten digits, so 5551234567
                    // becomes "(555) 123-4567". Unparseable values are left unchanged.
                    string primary = string.Format("{0:0000000000}", double.Parse(Convert.ToString(row.Cells["PrimaryPhone"].Value)) );
                    row.Cells["PrimaryPhone"].Value = primaryNormalizationRegex.Replace(primary, @"($1) $2-$3");
                }
                catch { }
                
                // Counts every bold cell in the row, including both SSN checks landing on the same
                // cell only once. Duplicates must already hold an int.
                foreach ( UltraGridCell cell in row.Cells )
                {
                    if ( cell.Appearance.FontData.Bold == DefaultableBoolean.True )
                        row.Cells["Duplicates"].Value = (int)row.Cells["Duplicates"].Value + 1;
                }
            }

            // Sorts by Duplicates descending, so rows with the most matches come first.
            Grid.DisplayLayout.Bands[0].Columns["Duplicates"].SortIndicator = SortIndicator.Descending;
            Document.AcceptChanges();
        }

        private bool _okEnabled;
        /// <summary>
        /// The setter drives both Update and View, so neither is enabled without a selection.
        /// </summary>
        public bool OKEnabled
        {
            get
            {
                return _okEnabled;
            }

            set
            {
                _okEnabled = value;
                buttonSelect.Enabled = buttonView.Enabled = value;
            }
        }

        #region Event Handlers

        /// <summary>
        /// The order matters: the grid must be bound and laid out before MarkDuplicates reads its
        /// cells. Both buttons stay off until a row is selected, and double-click is hooked last.
        /// In the designer nothing runs.
        /// </summary>
        private void SimilarCustomerChooserViewer_Load( object sender, EventArgs e )
        {
            try
            {
                if ( DesignMode )
                    return;

                Form.Text = GetLocalizedString( "Text_SerachResults" );
                Form.StartPosition = FormStartPosition.CenterParent;
                Form.MinimizeBox = false;
                Form.MaximizeBox = false;
                Form.ControlBox = true;
                Form.AcceptButton = buttonSelect;

                pictureBoxIcon.Image = System.Drawing.SystemIcons.Information.ToBitmap();
                counterLabelControl.SetupCounter( GetLocalizedString( "Text_Customer" ),
                    GetLocalizedString( "Text_CustomersMany" ), Grid );

                SetupGrid();

                MarkDuplicates();

                OKEnabled = false;

                Grid.DoubleClickRow += Grid_DoubleClickRow;
            }

            catch ( Exception ex )
            {
                WorkspaceCore.HandleException( ex );
            }
        }

        /// <summary>
        /// A double-click goes through the same confirmation as the Update button.
        /// </summary>
        private void Grid_DoubleClickRow( object sender, DoubleClickRowEventArgs e )
        {
            buttonSelect_Click( sender, e );
        }

        /// <summary>
        /// The button's DialogResult is OK, but OnOK only runs after the user confirms. Answering
        /// No clears the form's result, so the dialog stays open, without setting SelectedCustomer.
        /// </summary>
        private void buttonSelect_Click( object sender, EventArgs e )
        {
            if ( MessageBox.Show( Resources.UpdateCustomerConfirmation, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo ) == DialogResult.No )
            {
                Form.DialogResult = DialogResult.None;
                return;
            }

            // The grid is bound to Document.Customers, so the list object is a DataRowView. Its
            // row is cast to the typed customers row, and the cast gives null for any other type.
            var row = _gridHelper.GetSelectedRow().ListObject as DataRowView;
            Document.SelectedCustomer = row.Row as
                ValnoLia.Modules.Contract.Customer.SimilarCustomerSchema.CustomersRow;

            OnOK();
        }

        /// <summary>
        /// The button's DialogResult is Ignore, and OnIgnore reports the choice to create a new
        /// customer.
        /// </summary>
        private void buttonCreateNew_Click(object sender, EventArgs e)
        {
            OnIgnore();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            OnCancel();
        }

        /// <summary>
        /// Does nothing without a selection. Otherwise it opens the row's CustomerID in the hidden
        /// accounts manager, creating that form on first use.
        /// </summary>
        private void buttonView_Click( object sender, EventArgs e )
        {
            UltraGridRow selectedRow = _gridHelper.GetSelectedRow();
            if ( selectedRow == null )
                return;
            int customerID = ( int ) selectedRow.Cells[ "CustomerID" ].Value;
            AccountManager.ShowCustomer( customerID );
        }

        /// <summary>
        /// Runs on every selection change and keeps the buttons in step with whether any row is
        /// selected.
        /// </summary>
        private void Grid_AfterSelectChange( object sender, AfterSelectChangeEventArgs e )
        {
            OKEnabled = Grid.Selected.Rows.Count > 0;
        }

        #endregion Event Handlers

        #region Overrides

        /// <summary>
        /// Disposes only the designer's components container before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: top panel with text and icon, bottom panel with the counter and
        /// buttons, and the grid filling the rest. Each button's DialogResult is set here, and Load
        /// and AfterSelectChange are wired here. The grid's FixedAddRowOnTop is later replaced by
        /// AllowAddNew.No in SetupGrid.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.counterLabelControl = new CounterLabelControl();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonView = new Infragistics.Win.Misc.UltraButton();
            this.buttonCreateNew = new Infragistics.Win.Misc.UltraButton();
            this.buttonSelect = new Infragistics.Win.Misc.UltraButton();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.labelLineBottom = new Infragistics.Win.Misc.UltraLabel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.pictureBoxIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.Grid = new DetailsGridBase();
            this.panelBottom.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // counterLabelControl
            // 
            this.counterLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.counterLabelControl.Location = new System.Drawing.Point(3, 10);
            this.counterLabelControl.Name = "counterLabelControl";
            this.counterLabelControl.Size = new System.Drawing.Size(149, 21);
            this.counterLabelControl.TabIndex = 2;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonView);
            this.panelBottom.Controls.Add(this.buttonCreateNew);
            this.panelBottom.Controls.Add(this.buttonSelect);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.labelLineBottom);
            this.panelBottom.Controls.Add(this.counterLabelControl);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 362);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(750, 38);
            this.panelBottom.TabIndex = 3;
            // 
            // buttonView
            // 
            this.buttonView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BackColorDisabled = System.Drawing.SystemColors.Control;
            this.buttonView.Appearance = appearance1;
            this.buttonView.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
            this.buttonView.Location = new System.Drawing.Point(401, 8);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(89, 23);
            this.buttonView.TabIndex = 7;
            this.buttonView.Text = "&View...";
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // buttonCreateNew
            // 
            this.buttonCreateNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BackColorDisabled = System.Drawing.SystemColors.Control;
            this.buttonCreateNew.Appearance = appearance2;
            this.buttonCreateNew.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
            this.buttonCreateNew.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.buttonCreateNew.Location = new System.Drawing.Point(496, 8);
            this.buttonCreateNew.Name = "buttonCreateNew";
            this.buttonCreateNew.Size = new System.Drawing.Size(89, 23);
            this.buttonCreateNew.TabIndex = 6;
            this.buttonCreateNew.Text = "Add &New";
            this.buttonCreateNew.Click += new System.EventHandler(this.buttonCreateNew_Click);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BackColorDisabled = System.Drawing.SystemColors.Control;
            this.buttonSelect.Appearance = appearance3;
            this.buttonSelect.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
            this.buttonSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSelect.Location = new System.Drawing.Point(591, 8);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(75, 23);
            this.buttonSelect.TabIndex = 5;
            this.buttonSelect.Text = "&Update";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.BackColorDisabled = System.Drawing.SystemColors.Control;
            this.buttonCancel.Appearance = appearance4;
            this.buttonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(672, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelLineBottom
            // 
            appearance5.BorderColor3DBase = System.Drawing.SystemColors.ControlLightLight;
            this.labelLineBottom.Appearance = appearance5;
            this.labelLineBottom.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.labelLineBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLineBottom.Location = new System.Drawing.Point(0, 0);
            this.labelLineBottom.Name = "labelLineBottom";
            this.labelLineBottom.Size = new System.Drawing.Size(750, 2);
            this.labelLineBottom.TabIndex = 3;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.Window;
            this.panelTop.Controls.Add(this.pictureBoxIcon);
            this.panelTop.Controls.Add(this.ultraLabel2);
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Controls.Add(this.ultraLabel1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(750, 74);
            this.panelTop.TabIndex = 1;
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxIcon.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxIcon.Location = new System.Drawing.Point(708, 11);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxIcon.TabIndex = 7;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(7, 40);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(677, 28);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "• Click “Add New” button to create a new customer, or\r\n• Select a customer from " +
    "the list below and click “Update” button to edit an existing customer record.";
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(6, 5);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(678, 29);
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "There are some similar customers already existed in the database. Do you want to " +
    "select one of them to update or create a new one?";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 72);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(750, 2);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Visible = false;
            // 
            // Grid
            // 
            this.Grid.AllowAddItem = true;
            this.Grid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.DocumentStatusID = -1;
            this.Grid.Location = new System.Drawing.Point(0, 74);
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(750, 288);
            this.Grid.TabIndex = 2;
            this.Grid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.Grid_AfterSelectChange);
            // 
            // SimilarCustomerChooserViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.MinimumSize = new System.Drawing.Size(750, 400);
            this.Name = "SimilarCustomerChooserViewer";
            this.Size = new System.Drawing.Size(750, 400);
            this.Load += new System.EventHandler(this.SimilarCustomerChooserViewer_Load);
            this.panelBottom.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
