/*
 * Lists documents of the target type for one sender so the user can pick one or more of them, or
 * choose the express path with no document. The Load handler configures the combos and runs
 * LoadDocuments on a worker delegate. LoadDocuments fills the sender combo and selects an entry
 * through Invoke. A change of sender runs comboEditorSender_ValueChanged, which queries or reuses
 * cached rows and marshals DisplayResult to the UI thread. DisplayResult rebuilds the grid, adds a
 * checkbox column and refills the receiver combo, whose selection hides rows of other receivers.
 * Callers read the outcome through the Get* methods after OK (DialogResult.OK) or Express
 * (DialogResult.Ignore).
 */
using ValnoLia.Documents.Client.Common.SelectDocuments;
using ValnoLia.Documents.Client.Management;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using ValnoLia.Documents.Contract.SelectDocuments;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.WorkCenter;
using ValnoLia.Documents.UI.Controls;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Components.DocChooser
{
	/// <summary>
	/// Modal chooser; closing is refused while the background sender load started in Load is still
	/// running.
	/// </summary>
	public class DocChooserForm : FormBase
	{
		/// <summary>
		/// Current sender; -1 means none was passed, and LoadDocuments only tries to preselect it
		/// when it is positive.
		/// </summary>
		private int senderID = -1;
		private int selectedSenderVersionID = -1;
		private Vendor selectedVendor = null;
		private LocationItem selectedLocation = null;
		private GridHelper gridHelper = null;
		private int targetDocumentTypeID = -1;
		private int sourceDocumentTypeID = -1;
		/// <summary>
		/// Stays null until buttonOK_Click fills it; the express path leaves it untouched.
		/// </summary>
		private Guid[] selectedDocumentID;
		private DocumentType documentType;
		/// <summary>
		/// Rows for the current sender, either freshly queried or taken from documentHash;
		/// DisplayResult copies it before binding.
		/// </summary>
		private DataTable loadedRows = null;
		/// <summary>
		/// Maps a source document type ID to the permission key checked for express creation;
		/// CheckExpressPermission treats types missing here as Unlimited.
		/// </summary>
		private Dictionary<int, string> expressSignatures = new Dictionary<int, string>();
		/// <summary>
		/// Per-sender cache of query results, filled by comboEditorSender_ValueChanged and kept for
		/// the life of the dialog, so switching back to a sender reuses its earlier rows.
		/// </summary>
		private Dictionary<int, DataTable> documentHash = new Dictionary<int, DataTable>();
		/// <summary>
		/// Defaults to today and is replaced by the CreatingDate of the row most recently toggled
		/// in SelectCurrentRow.
		/// </summary>
		private DateTime dateTime = DateTime.Today;
		private bool isMultipleSelection = true;
		/// <summary>
		/// Receiver passed by the caller or picked in the receiver combo; -1 makes the non-office
		/// query use the logged-in store instead.
		/// </summary>
		private int receiverID = -1;
		private int selectedReceiverID = -1;
		private int selectedReceiverVersionID = -1;
		/// <summary>
		/// When false, the document query is restricted to a receiver (receiverID or the logged-in
		/// store).
		/// </summary>
		private bool isOffice = false;
		/// <summary>
		/// Result of the asynchronous LoadDocuments call; Closing and Cancel test IsCompleted on
		/// it.
		/// </summary>
		private IAsyncResult onLoads;
        private System.ComponentModel.IContainer components;
        private UltraButton buttonOK;
		private UltraButton buttonCancel;
		private UltraButton buttonHelp;
		private UltraGrid gridDocuments;
		private CounterLabelControl counterLabelControl;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Timer timerMessage;
		private UltraLabel labelLoading;
		private UltraComboEditor comboEditorSender;
		private UltraLabel labelSender;
		private UltraButton buttonExpress;
		private FlowLayoutPanel flowLayoutPanel;
		private UltraComboEditor comboEditorReceiver;
		private UltraLabel labelReceiver;
		private Panel panelSender;
		private Panel panelReceiver;
		private Panel panelGrid;
		private TableLayoutPanel tableLayoutPanel;
		private UltraLabel labelNoDocuments;
		private UltraButton buttonView;
		private System.Windows.Forms.Timer timerTooltip;
		private UltraToolTipManager toolTipManagerButtons;


		/// <summary>
		/// Designer-only constructor: IDs stay -1 and gridHelper stays null, so the grid handlers
		/// cannot work on an instance built this way.
		/// </summary>
		public DocChooserForm()
		{
			InitializeComponent();

			if (DesignMode)
				return;
		}

		/// <summary>
		/// Base constructor that every other overload chains to, so expressSignatures is populated
		/// before any permission check runs.
		/// </summary>
		public DocChooserForm(int SenderID, int SourceDocumentTypeID, int TargetDocumentTypeID)
		{
			InitializeComponent();
			MdiParent = null;
			gridDocuments.DataSource = null;

			senderID = SenderID;
			targetDocumentTypeID = TargetDocumentTypeID;
			sourceDocumentTypeID = SourceDocumentTypeID;

			gridHelper = new GridHelper(gridDocuments);

			// Only source types 2, 10 and 22 have an express permission key; every other type
			// counts as Unlimited.
			expressSignatures.Add(2, "M011A017S001F001");
			expressSignatures.Add(10, "M030A005S001F001");
			expressSignatures.Add(22, "M031A004S001F001");
		}

		public DocChooserForm(int SenderID, int SourceDocumentTypeID, int TargetDocumentTypeID, bool ShowVendorSelector)
			: this(SenderID, SourceDocumentTypeID, TargetDocumentTypeID)
		{
			// The receiver panel is shown only in the corporate office, and isOffice takes the
			// same value, which lifts the receiver restriction on the query.
			if (ShowVendorSelector)
			{
				panelSender.Visible = true;
				isOffice = panelReceiver.Visible = WorkspaceCore.IsThisCorporateOffice;
			}
		}


		/// <summary>
		/// The chained constructor has already set up the panels; the express button is enabled
		/// only when permission is Unlimited.
		/// </summary>
		public DocChooserForm(int SenderID, int SourceDocumentTypeID, int TargetDocumentTypeID, bool ShowVendorSelector, bool ShowExpressButton, bool MultipleSelection, int ReceiverID)
			: this(SenderID, SourceDocumentTypeID, TargetDocumentTypeID, ShowVendorSelector)
		{
			if (ShowExpressButton)
			{
				buttonExpress.Visible = true;
				buttonExpress.Enabled = (CheckExpressPermission(sourceDocumentTypeID) == wscommon.Accessible.Unlimited);
			}
			isMultipleSelection = MultipleSelection;
			receiverID = ReceiverID;

		}

		/// <summary>
		/// Same as the previous overload, except that ShowStoreSelector overrides the receiver
		/// panel and isOffice set by the chained constructor.
		/// </summary>
		public DocChooserForm(int SenderID, int SourceDocumentTypeID, int TargetDocumentTypeID, bool ShowVendorSelector, bool ShowExpressButton, bool MultipleSelection, int ReceiverID, bool ShowStoreSelector)
			: this(SenderID, SourceDocumentTypeID, TargetDocumentTypeID, ShowVendorSelector)
		{
			if (ShowExpressButton)
			{
				buttonExpress.Visible = true;
				// Type 22 starts disabled here; LoadDocuments checks the permission later and
				// enables it through SetButtonExpressEnabled.
				if (SourceDocumentTypeID == 22)
				{
					buttonExpress.Enabled = false;
				}
				else
				{
					buttonExpress.Enabled = (CheckExpressPermission(sourceDocumentTypeID) == wscommon.Accessible.Unlimited);
				}
			}
			isOffice = panelReceiver.Visible = ShowStoreSelector;
			isMultipleSelection = MultipleSelection;
			receiverID = ReceiverID;
		}

		/// <summary>
		/// Null until OK has been pressed.
		/// </summary>
		public Guid[] GetSelectedDocumentIDs()
		{
			return selectedDocumentID;
		}

		/// <summary>
		/// Returns the sender chosen in the combo, which may differ from the ID passed to the
		/// constructor.
		/// </summary>
		public int GetSelectedSenderID()
		{
			return senderID;
		}

		public int GetSelectedSenderVersionID()
		{
			return selectedSenderVersionID;
		}

		public Vendor GetSelectedSender()
		{
			return selectedVendor;
		}

		public DateTime GetSelectedDateTime()
		{
			return dateTime;
		}

		/// <summary>
		/// -1 until OK, Express or a receiver selection has set it.
		/// </summary>
		public int GetSelectedReceiverID()
		{
			return selectedReceiverID;
		}

		public int GetSelectedReceiverVersionID()
		{
			return selectedReceiverVersionID;
		}

		/// <summary>
		/// Write-only; the View button is hidden unless a caller sets this.
		/// </summary>
		public bool ShowViewButton
		{
			set { buttonView.Visible = value; }
		}

		public bool IsOffice
		{
			get
			{
				return isOffice;
			}
		}

		public bool IsMultipleSelection
		{
			get
			{
				return isMultipleSelection;
			}
		}



		/// <summary>
		/// Runs on a worker thread through SimplyEvent.BeginInvoke from the Load handler. Its
		/// Invoke call blocks that worker until the combo is bound and a sender is selected on the
		/// UI thread.
		/// </summary>
		private void LoadDocuments()
		{
            try
            {
                // Resolves which dictionary supplies senders for the target type, defaulting to
                // "Vendors".
                string senderAttribName = WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(documentType.ID, "SenderDictionaryNeutral", "Vendors");
                if ("Vendors" == senderAttribName)
                {
                    List<DictionaryItem> dic = DictionarySource.GetDictionary(senderAttribName);

                    List<DictionaryItem> removeItems = new List<DictionaryItem>();
                    // For source type 1, electronic vendors are dropped from the list. They are
                    // collected first because removing items from a list while a foreach runs over
                    // it throws.
                    if (sourceDocumentTypeID == 1)
                    {
                        foreach (var item in dic)
                            if (DictionarySource.LookupVendorObject(item.ID, false).IsElectronic)
                                removeItems.Add(item);
                        foreach (var item in removeItems)
                            dic.Remove(item);
                    }

                    comboEditorSender.DataSource = dic;
                }
                else if (targetDocumentTypeID == 20 ||
                    targetDocumentTypeID == 21 || targetDocumentTypeID == 22)
                {
                    var list =  DictionarySource.GetPermissionsDictionary(senderAttribName, ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature(sourceDocumentTypeID));
                    // Only the first entry whose ID equals the logged-in store is removed.
                    var index = list.FindIndex(GetDictionaryIndexPredicateActiveLoginnedStore);
                    if (index != -1)
                    {
                        list.RemoveAt(index);
                    }
                    comboEditorSender.DataSource = list;
                }
                else
                    comboEditorSender.DataSource = DictionarySource.GetPermissionsDictionary(senderAttribName, ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature(sourceDocumentTypeID));

                // Binding and selection touch the control, so they run on the UI thread. Setting
                // SelectedIndex raises comboEditorSender_ValueChanged, which starts the document
                // query.
                var method = new MethodInvoker(
                delegate
                {

                    comboEditorSender.DisplayMember = "Name";
                    comboEditorSender.ValueMember = "ID";
                    comboEditorSender.DataBind();

                    comboEditorSender.Enabled = true;
                    var idx = 0;
                    // Example: if senderID is 57 and no item has ID 57, FindIndex returns -1 and
                    // the first item is selected instead.
                    if (0 < senderID)
                    {
                        // set current sender selected
                        idx = (comboEditorSender.DataSource as List<DictionaryItem>).FindIndex(GetDictionaryIndexPredicate);
                        comboEditorSender.SelectedIndex = idx >= 0 ? idx : 0;
                    }
                    else
                        comboEditorSender.SelectedIndex = 0;
                });

                Invoke(method);
                // Disable Express button if user has no right to create it. If original document is one by customer - express doc is the one by vendor
                if (sourceDocumentTypeID == 22)
                {
                    bool tmpEnabled = (CheckExpressPermission(sourceDocumentTypeID) == wscommon.Accessible.Unlimited);
                    // This is called from the worker thread, so the helper marshals it to the UI
                    // thread.
                    SetButtonExpressEnabled(tmpEnabled);
                }
                // PO column sums are always 0
                if (targetDocumentTypeID == 16 || targetDocumentTypeID == 20 ||
                    targetDocumentTypeID == 21 || targetDocumentTypeID == 22 || targetDocumentTypeID == 23
                    || (sourceDocumentTypeID == 2 && WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") != wscommon.Accessible.Unlimited))
                {
                    gridDocuments.DisplayLayout.Bands[0].Columns["TotalAmount"].Hidden = true;
                }
            }
            catch (Exception ex)
            {
                // A load failure hides the loading hint and stops its timer, so the dialog does
                // not keep showing "Loading".
                labelLoading.Visible = false;
                timerMessage.Stop();
                WorkspaceCore.HandleException(ex);
            }
        }

		/// <summary>
		/// If called off the UI thread, it re-invokes itself through Invoke with the same argument
		/// and returns; the second pass sets the property.
		/// </summary>
		private void SetButtonExpressEnabled(bool buttonExpressEnabled)
		{
			if (InvokeRequired)
			{
				Action<bool> action = new Action<bool>(SetButtonExpressEnabled);
				Invoke(action, new object[] { buttonExpressEnabled });
				return;
			}
			buttonExpress.Enabled = buttonExpressEnabled;
		}

		/// <summary>
		/// Completion callback for the asynchronous LoadDocuments call. EndInvoke completes the
		/// BeginInvoke pair and its exceptions are dropped, since LoadDocuments reports its own
		/// errors.
		/// </summary>
		private void OnLoadDocuments(IAsyncResult result)
		{
			try
			{
				(result.AsyncState as SimplyEvent).EndInvoke(result);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Matches the item whose ID equals senderID; the ID is cast to int, so non-int IDs throw.
		/// </summary>
		private bool GetDictionaryIndexPredicate(DictionaryItem item)
		{
			return (int)item.ID == senderID;
		}
		private bool GetDictionaryIndexPredicateActiveLoginnedStore(DictionaryItem item)
		{
			return (int)item.ID == WorkspaceCore.GetCurrentLoginedStoreID();
		}
		/// <summary>
		/// Runs on the UI thread through Invoke from comboEditorSender_ValueChanged, and again from
		/// its catch block after a failed query.
		/// </summary>
		private void DisplayResult()
		{
			try
			{
				labelLoading.Visible = false;
				timerMessage.Stop();
				// A column's DataType can only be changed while its table is empty. The code
				// therefore clones the schema, retypes CreatingDate to DateTime, then imports the
				// rows. This also leaves the cached table in documentHash unchanged.
				DataTable dataTable = loadedRows.Clone();
				if (dataTable.Columns["CreatingDate"] != null)
				{
					dataTable.Columns["CreatingDate"].DataType = typeof(DateTime);
				}
				foreach (DataRow row in loadedRows.Rows)
				{
					dataTable.ImportRow(row);
				}
				gridDocuments.DataSource = dataTable;

				labelNoDocuments.Visible = (gridDocuments.Rows.Count == 0);

				gridDocuments.BeginUpdate();

				UltraGridColumn ultraGridColumn = null;
				// The checkbox column is reused if the layout already has it, otherwise inserted
				// at position 0; either way it is reset to an 18-pixel bool checkbox.
				if (gridDocuments.DisplayLayout.Bands[0].Columns.Exists("Selected"))
				{
					ultraGridColumn = gridDocuments.DisplayLayout.Bands[0].Columns["Selected"];
				}
				else
				{
					ultraGridColumn = gridDocuments.DisplayLayout.Bands[0].Columns.Insert(0, "Selected");
				}
				ultraGridColumn.Header.Caption = string.Empty;
				ultraGridColumn.Header.VisiblePosition = 0;
				ultraGridColumn.Width = 18;
				ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
				ultraGridColumn.CellDisplayStyle = CellDisplayStyle.PlainText;
				ultraGridColumn.DataType = typeof(bool);
				ultraGridColumn.NullText = "false";
				ultraGridColumn.AutoSizeMode = ColumnAutoSizeMode.None;
				gridDocuments.Rows.FilterRow.Cells["Selected"].Hidden = true;
				// Every displayed row starts unchecked, so switching senders clears earlier check
				// marks.
				foreach (var row in gridDocuments.Rows)
				{
					if (row != null)
					{
						row.Cells["Selected"].Value = false;
					}
				}

				gridDocuments.DisplayLayout.Bands[0].Columns["DocNumber"].Header.Caption = string.Format("{0} #", documentType.SingularName);

				// The receiver list is rebuilt from scratch on every display.
				comboEditorReceiver.Items.Clear();

				ValueListItem containsValueListItem = null;

				// For source types 8, 9 and 10, returnable vendors are listed first, keyed by BAN;
				// the one matching receiverID is remembered for selection.
				if (sourceDocumentTypeID == 8 ||
					sourceDocumentTypeID == 9 ||
					sourceDocumentTypeID == 10)
				{
					List<Vendor> returnableVendors = DictionarySource.GetReturnableVendorsList();

					foreach (Vendor vendorObject in returnableVendors)
					{
						ValueListItem addedValueListItem = comboEditorReceiver.Items.Add(vendorObject.BAN, vendorObject.LegalName);
						if (receiverID == vendorObject.BAN)
						{
							containsValueListItem = addedValueListItem;
						}
					}
				}
				// Each row's receiver is added once, keyed by its ReceiverCode (receiverID when empty)
				// and shown with the row's ReceiverName. For source type 10, only vendors that can
				// take returns are added, keyed by their BAN.
				foreach (var row in gridDocuments.Rows)
				{
					var containsValueInReceivers = false;
					// A row with no ReceiverCode is grouped under receiverID.
					int rowReceiverId = System.Convert.IsDBNull(row.Cells["ReceiverCode"].Value) ? receiverID : (int)row.Cells["ReceiverCode"].Value;
					string displayedName = row.Cells["ReceiverName"].Value.ToString();
					foreach (ValueListItem receiverItem in comboEditorReceiver.Items)
					{
						// A row whose receiver is already listed makes that item the one to
						// select, so a later row can override the receiverID match. Example: rows
						// with codes 4, 9 and then 4 add items 4 and 9, and the third row selects
						// 4.
						if (receiverItem.DataValue.Equals(rowReceiverId))
						{
							containsValueInReceivers = true;
							containsValueListItem = receiverItem;
							break;
						}
					}
					if (!containsValueInReceivers)
					{
						if (sourceDocumentTypeID == 10)
						{
							Vendor vendor_destination = DictionarySource.LookupDictionaryObject("Vendors", row.Cells["ReceiverCode"].Value, false) as Vendor;
							if (vendor_destination.IsReturnable)
							{
								comboEditorReceiver.Items.Add(vendor_destination.BAN, displayedName);
							}
						}
						else
						{
							comboEditorReceiver.Items.Add(rowReceiverId, displayedName);
						}
					}
				}
				// Setting the selection raises comboEditorReceiver_ValueChanged, which filters the
				// grid rows by receiver.
				if (containsValueListItem != null)
				{
					comboEditorReceiver.SelectedItem = containsValueListItem;
				}
				else
				{
					comboEditorReceiver.SelectedIndex = 0;
				}
				// TotalAmount is hidden for target types 20 to 22 and otherwise shown only with
				// Unlimited permission on its key.
				if (targetDocumentTypeID == 20 ||
				    targetDocumentTypeID == 21 || targetDocumentTypeID == 22)
				{
                    if (gridDocuments.DisplayLayout.Bands[0].Columns.Contains("TotalAmount"))
                    {
                        gridDocuments.DisplayLayout.Bands[0].Columns["TotalAmount"].Hidden = true;
                    }
				}

				else if (gridDocuments.DisplayLayout.Bands[0].Columns.Contains("TotalAmount"))
				{
					gridDocuments.DisplayLayout.Bands[0].Columns["TotalAmount"].Hidden = (WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") != wscommon.Accessible.Unlimited);

				}
				// Restarting the one-shot timer makes the express hint fire 7000 ms after the
				// latest display, and only while the express button is visible.
				timerTooltip.Stop();

				if (buttonExpress.Visible)
				{
					timerTooltip.Start();
				}
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
			finally
			{
				// Pairs with the earlier BeginUpdate so grid painting resumes even when an
				// exception was reported.
				gridDocuments.EndUpdate();
			}
		}

		/// <summary>
		/// Toggles the focused row's check and enables OK only while at least one row is checked.
		/// In single-selection mode all checks are cleared first, so clicking the already checked
		/// row clears it and then inverts it back to checked.
		/// </summary>
		private void SelectCurrentRow()
		{
			try
			{
				if (!IsMultipleSelection)
				{
					foreach (var row in gridDocuments.Rows)
					{
						if ((bool)row.Cells["Selected"].Value)
						{
							row.Cells["Selected"].Value = false;
						}
					}
				}
				gridHelper.InvertSelectedBoolCell(gridHelper.GetSelectedRow(), "Selected");

				bool anyRowSelected = false;
				foreach (var row in gridDocuments.Rows)
				{
					if ((bool)row.Cells["Selected"].Value)
					{
						anyRowSelected = true;
						break;
					}
				}
				// The date is parsed before OK is updated, so an unparsable CreatingDate skips the
				// OK update through the empty catch.
				dateTime = DateTime.Parse(gridHelper.GetSelectedRow().Cells["CreatingDate"].Value.ToString());
				buttonOK.Enabled = anyRowSelected;
			}
			catch { }
		}

		private void DocChooserForm_Load(object sender, EventArgs e)
		{

			// Target types 20 to 23 get editable combos with contains-style suggestions; all
			// others are drop-down lists.
			documentType = DictionarySource.LookupDictionaryObject("DocumentTypes", targetDocumentTypeID, false) as DocumentType;
			int[] doTypesForSenderAndReceiverEditable = new int[] { 20, 21, 22, 23 };
			if (doTypesForSenderAndReceiverEditable.Contains(documentType.ID)) {
				comboEditorSender.DropDownStyle = DropDownStyle.DropDown;
				comboEditorSender.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
				comboEditorSender.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
				comboEditorReceiver.DropDownStyle = DropDownStyle.DropDown;
				comboEditorReceiver.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
				comboEditorReceiver.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			} else {
				comboEditorSender.DropDownStyle = DropDownStyle.DropDownList;
				comboEditorSender.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Default;
				comboEditorSender.AutoSuggestFilterMode = AutoSuggestFilterMode.Default;
				comboEditorReceiver.DropDownStyle = DropDownStyle.DropDownList;
				comboEditorReceiver.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Default;
				comboEditorReceiver.AutoSuggestFilterMode = AutoSuggestFilterMode.Default;
			}
			DocumentType sourceDocumentType = DictionarySource.LookupDictionaryObject("DocumentTypes", sourceDocumentTypeID, false) as DocumentType;
			if (documentType != null && sourceDocumentType != null)
			{
				// The title and counter are set up only when both document types resolve.
				counterLabelControl.SetupCounter(documentType.SingularName, documentType.PluralName, gridDocuments);
				if (16 == documentType.ID)
				{
					Text = GetLocalizedString("ChooseInventoryCountToReconcileWords");
				}
				else
				{
					Text = string.Format(GetLocalizedString("ChooseDocsWords"), documentType.SingularName, sourceDocumentType.SingularName);
				}
			}
			// Label texts come from per-type attributes, falling back to the designer captions.
			labelSender.Text = WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(documentType.ID, "SenderName", labelSender.Text);
			labelReceiver.Text = WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(documentType.ID, "ReceiverName", labelReceiver.Text);

			// The delegate is passed as AsyncState so OnLoadDocuments can call EndInvoke on it.
			SimplyEvent simplyEvent = new SimplyEvent(LoadDocuments);
			AsyncCallback callback = OnLoadDocuments;
			onLoads = simplyEvent.BeginInvoke(callback, simplyEvent);

			// Pumps pending messages so the worker's Invoke can be serviced while Load continues.
			Application.DoEvents();



			buttonExpress.Text = string.Format("&{0} {1}", sourceDocumentType.VerbName, GetLocalizedString("ExpressWords"));
			toolTipManagerButtons.GetUltraToolTip(buttonExpress).ToolTipText = string.Format(GetLocalizedString("UseThisFeatureIfNoWasEnteredIntoTheSystemWords"), sourceDocumentType.FullName);

			// One-shot 700 ms timer that shows "Loading ..." if the grid is still empty by then.
			timerMessage.Start();

			// Focus goes to whichever combo is visible first; for editable types its text is
			// blanked so typing starts a fresh search.
			if (panelSender.Visible)
			{
				comboEditorSender.Select();
				comboEditorSender.Focus();

                if (doTypesForSenderAndReceiverEditable.Contains(documentType.ID))
                {
                    comboEditorSender.Text = "";
                }
            }
            else
			{
                comboEditorReceiver.Select();                
                comboEditorReceiver.Focus();
                if (doTypesForSenderAndReceiverEditable.Contains(documentType.ID))
                {
                    comboEditorReceiver.Text = "";
                }
            }
		}

		private void DocChooserForm_Closing(object sender, CancelEventArgs e)
		{
			// Every close path, including OK, Express and the window's close box, is refused until
			// the background load finishes.
			e.Cancel = !onLoads.IsCompleted;
		}

		/// <summary>
		/// Collects the DocHeaderId of each checked row. With none checked, it falls back to the
		/// highlighted row, so double-clicking an unchecked row still returns one document.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			List<Guid> result = new List<Guid>();

			foreach (var row in gridDocuments.Rows)
			{
				if ((bool)row.Cells["Selected"].Value)
				{
					result.Add((Guid)row.Cells["DocHeaderId"].Value);
				}
			}
			if ((result.Count == 0) && (0 < gridDocuments.Selected.Rows.Count))
			{
				result.Add((Guid)gridDocuments.Selected.Rows[0].Cells["DocHeaderId"].Value);
			}
			try
			{
				selectedDocumentID = result.ToArray();
				string AttributeForProcessOwnedDocTypeID = WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(targetDocumentTypeID, "ReceiverDictionaryNeutral", "Locations");

				// The receiver is taken from the highlighted row, not from the checked rows; a
				// DBNull code keeps the earlier selectedReceiverID.
				if (!System.Convert.IsDBNull(gridDocuments.Selected.Rows[0].Cells["ReceiverCode"].Value))

					selectedReceiverID = (int)gridDocuments.Selected.Rows[0].Cells["ReceiverCode"].Value;

				// The receiver dictionary name comes from the target type's attribute, defaulting
				// to "Locations"; the version ID is taken from whichever object type is returned.
				object ret = DictionarySource.LookupDictionaryObject(AttributeForProcessOwnedDocTypeID, selectedReceiverID, false);

				if (ret is LocationItem)
				{
					LocationItem locationRet = ret as LocationItem;
					selectedReceiverVersionID = locationRet.LastVersionID;
				}
				else if (ret is Vendor)
				{
					Vendor vendorRet = ret as Vendor;
					selectedReceiverVersionID = vendorRet.LastVersionID;
				}
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
			// The dialog closes with OK even if the receiver lookup failed and was reported.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// While loading, the click only pumps messages and returns, leaving the dialog open.
			if (!onLoads.IsCompleted)
			{
				Application.DoEvents();
				return;
			}
			timerMessage.Stop();
			timerTooltip.Stop();
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Example: source type 8 has no key, so it yields Unlimited without a server check; type 2
		/// asks ItemPermission for its mapped key.
		/// </summary>
		protected wscommon.Accessible CheckExpressPermission(int docType)
		{
			if (!expressSignatures.ContainsKey(docType))
				return wscommon.Accessible.Unlimited;
			return WirelessClient.ApplicationClient.ItemPermission(expressSignatures[docType]);
		}
		private void buttonExpress_Click(object sender, EventArgs e)
		{
			try
			{
				wscommon.Accessible result = CheckExpressPermission(sourceDocumentTypeID);

				// Both deny results show a warning and keep the dialog open.
				if (result == wscommon.Accessible.DenyAll)
				{
					MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.EMP942), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (result == wscommon.Accessible.DenyExpress)
				{
					MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.EMP941), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}




				string AttributeForProcessOwnedDocTypeID = WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(targetDocumentTypeID, "ReceiverDictionaryNeutral", "Locations");

				// The express path uses the constructor or combo receiver and records the resolved
				// vendor or location with its last version.
				selectedReceiverID = receiverID;

				object ret = DictionarySource.LookupDictionaryObject(AttributeForProcessOwnedDocTypeID, selectedReceiverID, false);

				if (ret is Vendor)
				{
					Vendor vendorRet = ret as Vendor;
					selectedReceiverVersionID = vendorRet.LastVersionID;
					selectedVendor = vendorRet;
				}
				else if (ret is LocationItem)
				{
					LocationItem locationRet = ret as LocationItem;
					selectedReceiverVersionID = locationRet.LastVersionID;
					selectedLocation = locationRet;
				}
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
			// Ignore tells the caller that no document was chosen and the express path applies.
			DialogResult = DialogResult.Ignore;
			Close();
		}

		private void gridDocuments_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			ISelectableItem itemUnderCursor = gridHelper.GetItemUnderCursor(e.Location);
			if (itemUnderCursor == null)
			{
				return;
			}
			// The exact-type comparison matches only items whose runtime type is UltraGridRow
			// itself, not derived row types; the double-click then runs the OK path.
			if (itemUnderCursor.GetType().Equals(typeof(UltraGridRow)) && gridHelper.GetSelectedRow() != null)
			{
				buttonOK_Click(this, new EventArgs());
			}
		}

		private void gridDocuments_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			buttonView.Enabled = (gridHelper.GetSelectedRow() != null);
		}

		private void gridDocuments_MouseClick(object sender, MouseEventArgs e)
		{
			// Highlights the row under the cursor before toggling it, so SelectCurrentRow acts on
			// the clicked row.
			ISelectableItem itemUnderCursor = gridHelper.GetItemUnderCursor(e.Location);
			if (itemUnderCursor != null && itemUnderCursor.GetType().Equals(typeof(UltraGridRow)))
			{
				gridHelper.SelectRowUnderCursor(e.Location);
				SelectCurrentRow();
			}
		}

		private void gridDocuments_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The space key toggles the highlighted row's check, like a click.
			if (' ' == e.KeyChar && gridHelper.GetSelectedRow() != null)
			{
				SelectCurrentRow();
			}
		}

		private void gridDocuments_MouseEnterElement(object sender, UIElementEventArgs e)
		{
		}

		private void timerMessage_Tick(object sender, EventArgs e)
		{
			// Runs once per start: it shows the loading hint only if no rows are displayed yet,
			// then stops itself.
			if (gridDocuments.Rows.Count == 0)
			{
				labelLoading.Visible = true;
			}
			timerMessage.Stop();
		}

		private void comboEditorSender_ValueChanged(object sender, EventArgs e)
		{
			// Rebinding or clearing the combo can leave no selection; nothing is queried then.
			if (comboEditorSender.SelectedItem == null)
			{
				return;
			}

			try
			{
				// The combo values are the dictionary IDs bound through ValueMember in
				// LoadDocuments.
				senderID = (int)comboEditorSender.SelectedItem.DataValue;

				object ret = DictionarySource.LookupDictionaryObject(WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(documentType.ID, "SenderDictionaryNeutral", "Vendors"), senderID, false);



				if (ret is Vendor)
				{
					selectedVendor = ret as Vendor;
					selectedSenderVersionID = selectedVendor.LastVersionID;
				}
				else if (ret is LocationItem)
				{
					selectedLocation = ret as LocationItem;
					selectedSenderVersionID = selectedLocation.LastVersionID;


				}
				// A cached sender skips the server query and goes straight to display.
				if (documentHash.ContainsKey(senderID))
				{
					loadedRows = documentHash[senderID];
				}
				else
				{
					timerMessage.Start();
					DocumentFinderManager docSearchManager = new DocumentFinderManager();
					DocumentFilter df = new DocumentFilter();
					df.AppendDoumentType(targetDocumentTypeID);
					df.SenderID = senderID;
                    // for correct service in Server.DocFinderManager.cs
                    df.IsFromChooser = true;
                    df.CreatedDocType = sourceDocumentTypeID;


                    // Outside the office, documents are limited to receiverID, or to the logged-in
                    // store when it is -1.
                    if (!IsOffice)
                    {
                        if (receiverID != -1)
                        {
                            df.ReceiverID = receiverID;
                        }
                        else
						{
                            df.ReceiverID = WorkspaceCore.GetCurrentLoginedStoreID();
                        }
					}

					// Example: target 20 with the sender panel visible, store 5 and chosen sender
					// 12 queries SenderID 5 and ReceiverID 12.
					if (targetDocumentTypeID == 20
						|| targetDocumentTypeID == 21)
					{
						df.SenderID = WorkspaceCore.GetCurrentLoginedStoreID(); // Since sender dictionary is now enabled, we need to set the Sender to the logged-in store
						df.ReceiverID = panelSender.Visible ? senderID : receiverID;
					}
					else if (targetDocumentTypeID == 22)
					{
						df.ReceiverID = WorkspaceCore.GetCurrentLoginedStoreID(); // Since sender dictionary is now enabled, we need to set the Sender/Receiver to the logged-in store
						df.SenderID = senderID;
					}
					else if (targetDocumentTypeID == 16)
					{
						df.ReceiverID = senderID;
						df.SenderID = senderID;
					}
					// The source type's signature filters the receiver side when its vendor is the
					// sender, otherwise the sender side.
					if (WorkCenterDictionary.GetDocumentTypeForDocTypeID(sourceDocumentTypeID).VendorIsSender)
					{
						df.SignatureForReceiver = ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature(sourceDocumentTypeID);
					}
					else
					{
						df.SignatureForSender = ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature(sourceDocumentTypeID);
					}
					// Proper tablefilter for User
					SYS_usersItem user = DictionarySource.LookupDictionaryObject("SysUsers", WorkspaceCore.GetCurrentLoginedUserID(), false) as SYS_usersItem;
					df.UserID = user.LastVersionID;
					// Status filter must be used to get only active documents

					df.AppendDocumentStatus(2);
					df.AppendDocumentStatus(3);

					// The grid rows come from the second table of the result set.
					loadedRows = docSearchManager.FindDocument(df).Tables[1];
					try
					{
						// A duplicate sender key makes Add throw; the catch keeps the first cached
						// table.
						documentHash.Add(senderID, loadedRows);
					}
					catch
					{
					}
				}
				// Invoke needs a created window, so results loaded before creation are only
				// cached.
				if (!base.Created)
				{
					return;
				}

				Invoke(new SimplyEvent(DisplayResult));
			}
			catch (Exception ex)
			{
				// The grid is still refreshed from whatever loadedRows holds before the error is
				// reported.
				Invoke(new SimplyEvent(DisplayResult));
				WorkspaceCore.HandleException(ex);
			}
		}

		/// <summary>
		/// Records the chosen receiver and resolves its last version. For target types other than
		/// 20 to 22 it also hides rows of other receivers.
		/// </summary>
		private void comboEditorReceiver_ValueChanged(object sender, EventArgs e)
		{
			gridDocuments.BeginUpdate();
			try
			{

				receiverID = (int)comboEditorReceiver.SelectedItem.DataValue;
				if (targetDocumentTypeID != 20 &&
					targetDocumentTypeID != 21 && targetDocumentTypeID != 22)
				{

					foreach (UltraGridRow row in gridDocuments.Rows)
					{
						// True means the row is hidden. Example: receiverID 7 hides a row coded 9
						// and shows one coded 7; rows with a DBNull code are hidden. Hidden is
						// written only when it changes.
						bool isRowSelected = !row.Cells["ReceiverCode"].Value.Equals(receiverID);
						if (row.Hidden != isRowSelected)
							row.Hidden = isRowSelected;
					}
				}

				string attributeName = WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(targetDocumentTypeID, "ReceiverDictionaryNeutral", "Locations");

				selectedReceiverID = receiverID;

				var vendor_result = DictionarySource.LookupDictionaryObject(attributeName, receiverID, false);


				if (vendor_result is LocationItem)
				{
					LocationItem locationRet = vendor_result as LocationItem;
					selectedReceiverVersionID = locationRet.LastVersionID;
					selectedLocation = locationRet;
				}
				else if (vendor_result is Vendor)
				{
					Vendor vendorRet = vendor_result as Vendor;
					selectedReceiverVersionID = vendorRet.LastVersionID;
					selectedVendor = vendorRet;
				}
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
			finally
			{
				gridDocuments.EndUpdate();
			}
		}

		/// <summary>
		/// Opens the highlighted document in its editor; the chooser stays open.
		/// </summary>
		private void buttonView_Click(object sender, EventArgs e)
		{
			try
			{
				UltraGridRow selectedRow = gridHelper.GetSelectedRow();
				if (selectedRow == null)
				{
					return;
				}
				ValnoLia.Documents.UI.Components.Document.DocumentFactory.OpenDocumentEditor((Guid)selectedRow.Cells["DocHeaderId"].Value);
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		/// <summary>
		/// One-shot hint for the express button. It swaps AcceptButton three times with 300 ms
		/// pauses, about 1.8 s of blocking on the UI thread, then shows the tooltip 16 pixels in
		/// from the left at mid-height.
		/// </summary>
		private void timerTooltip_Tick(object sender, EventArgs e)
		{
			timerTooltip.Stop();
			try
			{
				IButtonControl AcceptButtonStore = this.AcceptButton;
				for (int c = 0; c < 3; c++)
				{
					this.AcceptButton = buttonExpress;
					Application.DoEvents();
					Thread.Sleep(300);
					this.AcceptButton = AcceptButtonStore;
					Application.DoEvents();
					Thread.Sleep(300);
				}

				var pointButton = buttonExpress.Location;
				pointButton.X += 16;
				pointButton.Y += buttonExpress.Height / 2;
				if (buttonExpress.Parent == null)
				{
					// Without a parent there is no way to convert to screen coordinates, so no
					// tooltip is shown.
					return;
				}
				pointButton = buttonExpress.Parent.PointToScreen(pointButton);
				toolTipManagerButtons.ShowToolTip(buttonExpress, pointButton);
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocChooserForm));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(resources.GetString("buttonExpress.UltraToolTip"), Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TrackingNumber");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocNumber");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TotalAmount");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Title");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceiverName");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatingDate");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocHeaderId");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SenderName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Selected");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentTypeId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackTotalQuantity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceiverID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceiverCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReferenceNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SenderID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SenderCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EStatus");
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timerMessage = new System.Windows.Forms.Timer(this.components);
            this.timerTooltip = new System.Windows.Forms.Timer(this.components);
            this.toolTipManagerButtons = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.buttonExpress = new Infragistics.Win.Misc.UltraButton();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.labelNoDocuments = new Infragistics.Win.Misc.UltraLabel();
            this.labelLoading = new Infragistics.Win.Misc.UltraLabel();
            this.gridDocuments = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelReceiver = new System.Windows.Forms.Panel();
            this.comboEditorReceiver = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelReceiver = new Infragistics.Win.Misc.UltraLabel();
            this.panelSender = new System.Windows.Forms.Panel();
            this.comboEditorSender = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelSender = new Infragistics.Win.Misc.UltraLabel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonOK = new Infragistics.Win.Misc.UltraButton();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.buttonView = new Infragistics.Win.Misc.UltraButton();
            this.buttonHelp = new Infragistics.Win.Misc.UltraButton();
            this.counterLabelControl = new ValnoLia.Documents.UI.Controls.CounterLabelControl();
            this.tableLayoutPanel.SuspendLayout();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocuments)).BeginInit();
            this.panelReceiver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorReceiver)).BeginInit();
            this.panelSender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorSender)).BeginInit();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 1200;
            this.toolTip.ReshowDelay = 1000;
            // 
            // timerMessage
            // 
            this.timerMessage.Enabled = true;
            this.timerMessage.Interval = 700;
            this.timerMessage.Tick += new System.EventHandler(this.timerMessage_Tick);
            // 
            // timerTooltip
            // 
            this.timerTooltip.Interval = 7000;
            this.timerTooltip.Tick += new System.EventHandler(this.timerTooltip_Tick);
            // 
            // toolTipManagerButtons
            // 
            this.toolTipManagerButtons.AutoPopDelay = 10000;
            this.toolTipManagerButtons.InitialDelay = 1000;
            this.toolTipManagerButtons.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            this.toolTipManagerButtons.ToolTipTitle = "Information Tip";
            //
            // buttonExpress
            //
            this.buttonExpress.Location = new System.Drawing.Point(3, 32);
            this.buttonExpress.Name = "buttonExpress";
            this.buttonExpress.Size = new System.Drawing.Size(110, 23);
            this.buttonExpress.TabIndex = 8;
            this.buttonExpress.Text = "Create &Express";
            ultraToolTipInfo1.ToolTipText = resources.GetString("ultraToolTipInfo1.ToolTipText");
            this.toolTipManagerButtons.SetUltraToolTip(this.buttonExpress, ultraToolTipInfo1);
            this.buttonExpress.Visible = false;
            this.buttonExpress.Click += new System.EventHandler(this.buttonExpress_Click);
            //
            // tableLayoutPanel
            //
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panelGrid, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.panelReceiver, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panelSender, 0, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(2, 4);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(545, 274);
            this.tableLayoutPanel.TabIndex = 6;
            //
            // panelGrid
            //
            this.panelGrid.Controls.Add(this.labelNoDocuments);
            this.panelGrid.Controls.Add(this.labelLoading);
            this.panelGrid.Controls.Add(this.gridDocuments);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(3, 61);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(539, 212);
            this.panelGrid.TabIndex = 14;
            //
            // labelNoDocuments
            //
            this.labelNoDocuments.Location = new System.Drawing.Point(7, 41);
            this.labelNoDocuments.Name = "labelNoDocuments";
            this.labelNoDocuments.Size = new System.Drawing.Size(100, 14);
            this.labelNoDocuments.TabIndex = 6;
            this.labelNoDocuments.Text = "No documents";
            this.labelNoDocuments.Visible = false;
            //
            // labelLoading
            //
            appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelLoading.Appearance = appearance1;
            this.labelLoading.Location = new System.Drawing.Point(28, 41);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(57, 14);
            this.labelLoading.TabIndex = 5;
            this.labelLoading.Text = "Loading ...";
            this.labelLoading.Visible = false;
            //
            // gridDocuments
            //
            this.gridDocuments.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.Caption = "Status";
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1.Width = 67;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn2.CellAppearance = appearance2;
            ultraGridColumn2.Header.Caption = "Tracking Num.";
            ultraGridColumn2.Header.VisiblePosition = 9;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 18;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(86, 0);
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn3.CellAppearance = appearance3;
            ultraGridColumn3.Header.Caption = "Doc. Number";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(88, 0);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Width = 73;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn4.CellAppearance = appearance4;
            ultraGridColumn4.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn4.Format = "$###,##0.00";
            ultraGridColumn4.Header.Caption = "Total";
            ultraGridColumn4.Header.VisiblePosition = 6;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(66, 0);
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.Width = 73;
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn5.Width = 73;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn6.CellAppearance = appearance5;
            ultraGridColumn6.Header.Caption = "Store";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(115, 0);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn7.CellAppearance = appearance6;
            ultraGridColumn7.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn7.Header.Caption = "Date";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(61, 0);
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.ShortDate;
            ultraGridColumn7.Width = 73;
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn8.CellAppearance = appearance7;
            ultraGridColumn8.Header.Caption = "Doc ID";
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(74, 0);
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.Header.Caption = "Sender";
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(109, 0);
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn10.Header.Caption = "";
            ultraGridColumn10.Header.VisiblePosition = 0;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(20, 0);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn10.Width = 19;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.Caption = "Ref. Number";
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn17.Width = 79;
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.gridDocuments.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridDocuments.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridDocuments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridDocuments.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridDocuments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridDocuments.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.gridDocuments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridDocuments.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridDocuments.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gridDocuments.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDocuments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridDocuments.Location = new System.Drawing.Point(0, 0);
            this.gridDocuments.Name = "gridDocuments";
            this.gridDocuments.Size = new System.Drawing.Size(539, 212);
            this.gridDocuments.TabIndex = 3;
            this.gridDocuments.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            this.gridDocuments.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridDocuments_MouseDoubleClick);
            this.gridDocuments.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridDocuments_AfterSelectChange);
            this.gridDocuments.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridDocuments_MouseClick);
            this.gridDocuments.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridDocuments_KeyPress);
            this.gridDocuments.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.gridDocuments_MouseEnterElement);
            //
            // panelReceiver
            //
            this.panelReceiver.Controls.Add(this.comboEditorReceiver);
            this.panelReceiver.Controls.Add(this.labelReceiver);
            this.panelReceiver.Location = new System.Drawing.Point(3, 32);
            this.panelReceiver.MinimumSize = new System.Drawing.Size(0, 23);
            this.panelReceiver.Name = "panelReceiver";
            this.panelReceiver.Size = new System.Drawing.Size(539, 23);
            this.panelReceiver.TabIndex = 13;
            this.panelReceiver.Visible = false;
            //
            // comboEditorReceiver
            //
            this.comboEditorReceiver.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEditorReceiver.Location = new System.Drawing.Point(58, 0);
            this.comboEditorReceiver.Name = "comboEditorReceiver";
            this.comboEditorReceiver.Size = new System.Drawing.Size(394, 21);
            this.comboEditorReceiver.TabIndex = 10;
            this.comboEditorReceiver.ValueChanged += new System.EventHandler(this.comboEditorReceiver_ValueChanged);
            //
            // labelReceiver
            //
            this.labelReceiver.Location = new System.Drawing.Point(3, 2);
            this.labelReceiver.Name = "labelReceiver";
            this.labelReceiver.Size = new System.Drawing.Size(53, 14);
            this.labelReceiver.TabIndex = 11;
            this.labelReceiver.Text = "Receiver";
            //
            // panelSender
            //
            this.panelSender.Controls.Add(this.comboEditorSender);
            this.panelSender.Controls.Add(this.labelSender);
            this.panelSender.Location = new System.Drawing.Point(3, 3);
            this.panelSender.MinimumSize = new System.Drawing.Size(0, 23);
            this.panelSender.Name = "panelSender";
            this.panelSender.Size = new System.Drawing.Size(539, 23);
            this.panelSender.TabIndex = 12;
            this.panelSender.Visible = false;
            //
            // comboEditorSender
            //
            this.comboEditorSender.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEditorSender.Enabled = false;
            this.comboEditorSender.Location = new System.Drawing.Point(58, 1);
            this.comboEditorSender.Name = "comboEditorSender";
            this.comboEditorSender.Size = new System.Drawing.Size(394, 21);
            this.comboEditorSender.TabIndex = 6;
            this.comboEditorSender.ValueChanged += new System.EventHandler(this.comboEditorSender_ValueChanged);
            //
            // labelSender
            //
            this.labelSender.Location = new System.Drawing.Point(3, 3);
            this.labelSender.Name = "labelSender";
            this.labelSender.Size = new System.Drawing.Size(53, 14);
            this.labelSender.TabIndex = 7;
            this.labelSender.Text = "Sender";
            //
            // flowLayoutPanel
            //
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel.Controls.Add(this.buttonOK);
            this.flowLayoutPanel.Controls.Add(this.buttonExpress);
            this.flowLayoutPanel.Controls.Add(this.buttonCancel);
            this.flowLayoutPanel.Controls.Add(this.buttonView);
            this.flowLayoutPanel.Controls.Add(this.buttonHelp);
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(553, 4);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(118, 249);
            this.flowLayoutPanel.TabIndex = 9;
            //
            // buttonOK
            //
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(3, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(110, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(3, 61);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            // buttonView
            //
            this.buttonView.Enabled = false;
            this.buttonView.Location = new System.Drawing.Point(3, 90);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(110, 23);
            this.buttonView.TabIndex = 9;
            this.buttonView.Text = "&View...";
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            //
            // buttonHelp
            //
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Location = new System.Drawing.Point(3, 119);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(110, 23);
            this.buttonHelp.TabIndex = 2;
            this.buttonHelp.Text = "&Help";
            //
            // counterLabelControl
            //
            this.counterLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.counterLabelControl.Location = new System.Drawing.Point(553, 257);
            this.counterLabelControl.Name = "counterLabelControl";
            this.counterLabelControl.Size = new System.Drawing.Size(110, 21);
            this.counterLabelControl.TabIndex = 4;
            //
            // DocChooserForm
            //
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(672, 303);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.counterLabelControl);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(680, 330);
            this.Name = "DocChooserForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Choose an Order";
            this.Load += new System.EventHandler(this.DocChooserForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DocChooserForm_Closing);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDocuments)).EndInit();
            this.panelReceiver.ResumeLayout(false);
            this.panelReceiver.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorReceiver)).EndInit();
            this.panelSender.ResumeLayout(false);
            this.panelSender.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorSender)).EndInit();
            this.flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
