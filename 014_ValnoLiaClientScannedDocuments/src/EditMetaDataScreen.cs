/*
 * Edits the title, note and activation reference of one scanned-document metadata row, then sends
 * a copy of it to the scanned-document service. The constructor satisfies MEF imports, builds the
 * controls, applies the add-title permission, loads titles right away and requests activations
 * whose reply arrives in onGetActivationsResponse. DataChanged enables Save only while a real
 * title is selected. Save writes the form values back into the caller's row, sends a one-row copy
 * through ModifyFileData, then reports to the optional observer with the stored state. The
 * observer is dropped when it raises CloseEvent, so a later save or cancel sends it no
 * notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WirelessClient;
using MelreVex.Wireless.Contract;
using System.ComponentModel.Composition;
using ValnoLia.Contract.Extensions.Wireless.UIP.Accounts;
using System.ComponentModel.Composition.Hosting;
using System.Reflection;
using wscommon;
using WirelessClient.CommonLibrary.Permissions;
using wscommon.UserAccessControl;

namespace ValnoLia.Client.ScannedDocuments
{
    internal partial class EditMetaDataScreen : WirelessBaseForm
    {
        /// <summary>
        /// Set by Compose only when the extensions assembly file exists; otherwise it stays null
        /// and panel2 keeps its designer visibility.
        /// </summary>
        [Import]
        private IAccountsManagerExtension Extension { get; set; }
        /// <summary>
        /// The caller's row, edited in place on Save and then marked unchanged with AcceptChanges.
        /// </summary>
        readonly Contract.ScannedDocuments.FileMetaDataSchema.FileMetaDataRow dataRow;
        /// <summary>
        /// May be null from the start, and is set to null once it raises CloseEvent.
        /// </summary>
        IObserver observer;
        /// <summary>
        /// Opaque value handed back unchanged to observer.OnComplete.
        /// </summary>
        readonly object st;

        private const string ITEM_DOCUMENTS       = "M002A001S015";
        /// <summary>
        /// Permission item checked for btnNewType in the constructor.
        /// </summary>
        private const string ITEM_ADD_DOCUMENT_TITLE = "M002A001S015F006";

        /// <summary>
        /// Stays null when the extensions assembly file is absent.
        /// </summary>
        CompositionContainer _container;

        internal EditMetaDataScreen(Contract.ScannedDocuments.FileMetaDataSchema.FileMetaDataRow row, IObserver ob, object state)
        {
            // Imports are satisfied first so Extension is ready for the panel2 check at the end of
            // the constructor.
            Compose();

            InitializeComponent();
            dataRow = row;
            observer = ob;

            if (observer != null)
            {
                observer.CloseEvent += Observer_CloseEvent;
            }
            st = state;

            applicationClient = ApplicationClient.Instance;
            MdiParent         = ApplicationClient.ApplicationMainForm;
            Icon              = ApplicationClient.ApplicationMainForm.Icon;
            // Constraint checking is off for the form's dataset before activation rows from the
            // server are merged into it in onGetActivationsResponse.
            dataset.EnforceConstraints = false;

            ScreenFunctionPermissionManager scfp = new ScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
            scfp.Add(new ItemSignature(ITEM_ADD_DOCUMENT_TITLE), btnNewType, true, true);

            scfp.CheckManagedItemsPermissions();

            // reloadTitles leaves the placeholder selected; the row's own title ID is selected two
            // lines below.
            reloadTitles();
            reloadActivations();
            cmbFileTypes.SelectedValue = dataRow.DocumentTitleID;
            txtNote.Text = dataRow.Notes;
            // Setting the title and note above fires DataChanged, which can enable Save, so it is
            // disabled again and the form opens with nothing to save.
            btnSave.Enabled = false;

            if (Extension != null)
                panel2.Visible = Extension.IsScannedReferenceVisible;
        }

        void Observer_CloseEvent(object sender, EventArgs e)
        {
            // Unsubscribing and clearing the field makes later Save or Cancel skip the observer.
            observer.CloseEvent -= Observer_CloseEvent;
            observer = null;
        }

        void btnNewType_Click(object sender, EventArgs e)
        {
            // Keeps the current title text, or empty when nothing is selected, so it can be
            // reselected after the list is rebuilt.
            string title = cmbFileTypes.SelectedIndex != -1 ? cmbFileTypes.Text : string.Empty;
            TitleManagerScreen screen = new TitleManagerScreen();
            screen.ShowDialog(this);

            // Same layout as reloadTitles: the -1 placeholder at index 0, then the dialog's
            // titles; for example, 3 titles give 4 items.
            KeyValuePair<int, string>[] items = new KeyValuePair<int, string>[screen.Titles.Length + 1];
            items[0] = new KeyValuePair<int, string>(-1, GetLocalizedString("SelectTitle"));
            screen.Titles.CopyTo(items, 1);
            screen.Dispose();

            cmbFileTypes.DataSource = null;
            if (items != null && items.Length > 0)
            {
                cmbFileTypes.DataSource = items;
                cmbFileTypes.ValueMember = "Key";
                cmbFileTypes.DisplayMember = "Value";
            }

            // Reselects by display text, since title IDs can differ after the manager dialog.
            if (string.Empty != title && 0 < cmbFileTypes.Items.Count)
            {
                cmbFileTypes.Text = title;
            }
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            // With ValueMember set to Key, SelectedValue is the title ID; Save is only enabled
            // when that ID is not -1.
            dataRow.DocumentTitleID = (int)cmbFileTypes.SelectedValue;
            dataRow.Notes = txtNote.Text;
            // Uses the selected activation's line number; with no selection the existing reference
            // is kept, or -1 when it is null. Choosing the placeholder stores -1.
            dataRow.Reference = cmbReferences.SelectedValue != null ? (int)cmbReferences.SelectedValue : (dataRow.IsReferenceNull() ? -1 : dataRow.Reference);

            // The service gets a new dataset holding only a copy of this row, not the table the
            // caller's row belongs to.
            Contract.ScannedDocuments.FileMetaDataSchema data = new Contract.ScannedDocuments.FileMetaDataSchema();
            Contract.ScannedDocuments.FileMetaDataSchema.FileMetaDataRow scannedDocument = data.FileMetaData.NewFileMetaDataRow();

            scannedDocument.ID = dataRow.ID;
            scannedDocument.CustomerID = dataRow.CustomerID;
            scannedDocument.DocumentTitleID = dataRow.DocumentTitleID;
            scannedDocument.File = dataRow.File;
            scannedDocument.FileExtension = dataRow.FileExtension;
            scannedDocument.Reference = dataRow.Reference;
            scannedDocument.Notes = dataRow.Notes;
            scannedDocument.UserLastID = dataRow.UserLastID;
            scannedDocument.UserName = dataRow.UserName;
            scannedDocument.CreatedTS = dataRow.CreatedTS;

            data.FileMetaData.AddFileMetaDataRow(scannedDocument);
            // If this call throws, AcceptChanges, the observer notification and Close are all
            // skipped, and the form stays open.
            SCDService.Instance.ServiceOperation(o => o.ModifyFileData(data));
            dataRow.AcceptChanges();

            if (observer != null)
            {
                observer.OnComplete(st);
            }
            this.Close();
        }

        /// <summary>
        /// Cancel leaves dataRow untouched and only notifies the observer before closing.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            if (observer != null)
            {
                observer.OnCancel();
            }
            this.Close();
        }

        /// <summary>
        /// Shared by the title, reference and note controls, but only the title decides Save: a
        /// note edit made while the placeholder is selected leaves Save disabled.
        /// </summary>
        void DataChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while a list is being rebound; Save then keeps its current
            // state.
            if (cmbFileTypes.SelectedValue == null)
                return;

            int i = -1;
            // When DataSource is assigned before ValueMember, SelectionChanged fires while
            // SelectedValue is still the whole pair, so the key is taken from it here.
            if (cmbFileTypes.SelectedValue is KeyValuePair<int, string>)
                i = ((KeyValuePair<int, string>)cmbFileTypes.SelectedValue).Key;
            else
                i = (int)cmbFileTypes.SelectedValue;

            btnSave.Enabled = !(i == -1);
        }

        private void reloadTitles()
        {
            // Titles are fetched synchronously through the service, unlike activations.
            KeyValuePair<int, string>[] titles = SCDService.Instance.ServiceOperation(o => o.GetTitles());
            KeyValuePair<int, string>[] items = new KeyValuePair<int, string>[titles.Length + 1];
            items[0] = new KeyValuePair<int, string>(-1, GetLocalizedString("SelectTitle"));
            titles.CopyTo(items, 1);

            cmbFileTypes.DataSource = null;
            if (items != null && items.Length > 0)
            {
                cmbFileTypes.DataSource = items;
                cmbFileTypes.ValueMember = "Key";
                cmbFileTypes.DisplayMember = "Value";
            }

            if (0 < cmbFileTypes.Items.Count)
            {
                cmbFileTypes.SelectedIndex = 0;
            }
        }

        private void reloadActivations()
        {
            // Load Activations
            try
            {
                // When no stores are allowed the CSV is empty, no request is sent, and
                // cmbReferences stays empty, so Save keeps the row's existing reference.
                string storesCSV = applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(new ItemSignature("M002A001S002"), false);
                if (storesCSV.Length > 0)
                {
                    SelectMessage message = new SelectMessage("vw_account_activations");
                    // Limits activations to this row's customer and to the stores the user may
                    // see.
                    message.Where = " customerID=" + dataRow.CustomerID.ToString() + " AND StoreID in (" + storesCSV + ")";
                    if (SendRequest(new onResponseFunctionPointer(onGetActivationsResponse), message.ToString(), false))
                    {
                        dataset.vw_account_activations.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }

        }
        
        public void onGetActivationsResponse(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    // These items are replaced below when the combo is bound to the built array.
                    cmbReferences.Items.Clear();
                    cmbReferences.Items.Add(new KeyValuePair<int, string>(-1, GetLocalizedString("SelectActivation")));

                    ResponseMessage respMessage = ResponseMessage.RestoreObject(response);

                    dataset.vw_account_activations.Clear();

                    using (System.Data.DataSet tempDataSet = new System.Data.DataSet())
                    {
                        tempDataSet.ReadXml(new System.IO.StringReader(respMessage.Data));
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(dataset, tempDataSet);

                        KeyValuePair<int, string>[] items = null;
                        if (0 < dataset.vw_account_activations.Rows.Count)
                        {
                            // One slot per activation row plus the placeholder at index 0, so row
                            // i lands at i + 1.
                            items = new KeyValuePair<int, string>[dataset.vw_account_activations.Rows.Count + 1];
                            items[0] = new KeyValuePair<int, string>(-1, GetLocalizedString("SelectActivation"));
                            for (int i = 0; i < dataset.vw_account_activations.Rows.Count; i++)
                            {
                                System.Data.DataRow row = dataset.vw_account_activations.Rows[i];
                                string lineNumber = row["lineNumber"].ToString();
                                string phoneNumber = row["phoneNumber"].ToString();
                                string esn_imei = row["esn_imei"].ToString();
                                string display = string.Empty;
                                if (string.Empty != phoneNumber && string.Empty != esn_imei)
                                {
                                    // A phone of "5551234" is padded to "0005551234" and shown as
                                    // "(000) 555-1234"; only the first 10 digits appear. With line
                                    // number 7 and esn_imei "A1" the text is "# 7; (000) 555-1234,
                                    // # A1".
                                    phoneNumber = phoneNumber.PadLeft(10, '0');
                                    display = "# {0}; ({1}) {2}-{3}, # {4}";
                                    // The key is the line number, which is stored as Reference on
                                    // Save; a non-numeric value throws and is logged by the catch
                                    // below.
                                    items[i + 1] = new KeyValuePair<int, string>(Int32.Parse(lineNumber)
                                         , string.Format(display
                                         , lineNumber
                                         , phoneNumber.Substring(0, 3), phoneNumber.Substring(3, 3), phoneNumber.Substring(6, 4)
                                         , esn_imei));
                                }
                                else if (string.Empty != phoneNumber)
                                {
                                    phoneNumber = phoneNumber.PadLeft(10, '0');
                                    display = "# {0}; ({1}) {2}-{3}";
                                    items[i + 1] = new KeyValuePair<int, string>(Int32.Parse(lineNumber)
                                         , string.Format(display
                                         , lineNumber
                                         , phoneNumber.Substring(0, 3), phoneNumber.Substring(3, 3), phoneNumber.Substring(6, 4)));
                                }
                                else if (string.Empty != esn_imei)
                                {
                                    display = "# {0}; # {1}";
                                    items[i + 1] = new KeyValuePair<int, string>(Int32.Parse(lineNumber)
                                         , string.Format(display
                                         , lineNumber
                                         , esn_imei));
                                }
                                else
                                {
                                    display = "# {0}";
                                    items[i + 1] = new KeyValuePair<int, string>(Int32.Parse(lineNumber)
                                         , string.Format(display
                                         , lineNumber));
                                }
                            }
                        }
                        else
                        {
                            // With no activation rows only the placeholder is offered.
                            items = new KeyValuePair<int, string>[1];
                            items[0] = new KeyValuePair<int, string>(-1, GetLocalizedString("SelectActivation"));
                        }
                        
                        // Members are set before DataSource so SelectedValue is already the int
                        // key when the stored reference is selected.
                        cmbReferences.DisplayMember = "Value";
                        cmbReferences.ValueMember = "Key";
                        cmbReferences.DataSource = items;
                        // Selects the stored line number, or the placeholder when the row has no
                        // reference.
                        cmbReferences.SelectedValue = dataRow.IsReferenceNull() ? -1 : dataRow.Reference;
                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
                finally
                {
                    // Runs even after an error, because binding and selecting above fire
                    // DataChanged and could enable Save.
                    btnSave.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Loads the extensions assembly by name only when its file is in the application's base
        /// directory, then composes this form as a part so the Import property is filled.
        /// </summary>
        private void Compose()
        {
            if (System.IO.File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                System.ComponentModel.Composition.Hosting.AssemblyCatalog _assemblyCatalog = new System.ComponentModel.Composition.Hosting.AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));

                CompositionBatch batch = new CompositionBatch();
                batch.AddPart(this);

                _container = new CompositionContainer(_assemblyCatalog);
                _container.Compose(batch);
            }
        }
    }
}
