#region Using Directives

using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Controls;



#endregion

namespace ValnoLia.Documents.UI.Components.DraftChooser
{
	/// <summary>
	/// Summary description for DraftChooserForm.
	/// </summary>
	public sealed class DraftChooserForm : FormBase
	{
		private GridHelper gridHelper;
		private System.ComponentModel.IContainer components;

		private Infragistics.Win.UltraWinGrid.UltraGrid gridDocuments;
		private Infragistics.Win.Misc.UltraButton buttonOK;
		private Infragistics.Win.Misc.UltraButton buttonCancel;
		private CounterLabelControl counterLabelControl;

		/// <summary>
		/// Id of selected document.
		/// </summary>
		private System.Guid selectedDocumentID = Guid.Empty;
		private int documentTypeID = -1;
		private bool m_bCurrentStore = false;

		private System.Windows.Forms.Panel panelStores;

		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorStores;
		private Infragistics.Win.Misc.UltraLabel labelReceiver;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelGrid;

		/// <summary>
		/// Initializes a new instance of the DraftChooserForm class.
		/// </summary>
		public DraftChooserForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the DraftChooserForm class with the document type of id.
		/// </summary>
		public DraftChooserForm( int DocumentTypeID ) : this()
		{
			MdiParent = null;
			gridHelper = new GridHelper( gridDocuments );
			this.documentTypeID = DocumentTypeID;

			ValnoLia.Documents.Client.Management.DocumentType dt =
				ValnoLia.Documents.UI.Dictionaries.DictionarySource.LookupDictionaryObject( "DocumentTypes", DocumentTypeID, false ) as ValnoLia.Documents.Client.Management.DocumentType;
			panelStores.Visible = !dt.IsStockApplicable;
		}

		/// <summary>
		/// Initializes a new instance of the DraftChooserForm class with the document type of id and the current store flag.
		/// </summary>
		/// <param name="DocumentTypeID">Id of the document type.</param>
		/// <param name="currentStore">Current store flag.</param>
		public DraftChooserForm( int DocumentTypeID, bool currentStore ) : this()
		{
			MdiParent = null;
			gridHelper = new GridHelper( gridDocuments );
			this.documentTypeID = DocumentTypeID;
			this.m_bCurrentStore = currentStore;
			ValnoLia.Documents.Client.Management.DocumentType dt =
				ValnoLia.Documents.UI.Dictionaries.DictionarySource.LookupDictionaryObject( "DocumentTypes", DocumentTypeID, false ) as ValnoLia.Documents.Client.Management.DocumentType;
			panelStores.Visible = !dt.IsStockApplicable;
		}

		/// <summary>
		/// Common initialization of draft chooser
		/// </summary>
		private void InitDraftChooser()
		{
			gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"]
                .Header.Caption = GetLocalizedString( "StoreOutWords" );
			gridDocuments.DisplayLayout.Bands[0].Columns["ReceiverName"]
                .Header.Caption = GetLocalizedString( "StoreInWords" );

			ValnoLia.Documents.Client.Management.DocumentType dt =
				ValnoLia.Documents.UI.Dictionaries.DictionarySource.LookupDictionaryObject( "DocumentTypes", documentTypeID, false ) as ValnoLia.Documents.Client.Management.DocumentType;

			Text = String.Format( GetLocalizedString( "ChooseADraftWords" ), dt.FullName );

			labelReceiver.Text = ValnoLia.Documents.UI.Components.WorkCenter.WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID( documentTypeID, "ReceiverName", labelReceiver.Text );

			ValnoLia.Documents.Contract.SelectDocuments.DocumentFilter docFilter = new ValnoLia.Documents.Contract.SelectDocuments.DocumentFilter();
			if( dt.ID == (int)ValnoLia.Documents.Processes.DocumentTypes.ReceiptDraft )
			{
				gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"].Hidden = false;
				gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"]
					.Header.Caption = GetLocalizedString( "StoreOutWords" );
			}
			else if( dt.ID == (int)ValnoLia.Documents.Processes.DocumentTypes.TransferDraft )
			{
				gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"].Hidden = false;
				gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"]
					.Header.Caption = GetLocalizedString( "StoreOutWords" );
			}
			else if( dt.ID == (int)ValnoLia.Documents.Processes.DocumentTypes.TransferReceiptDraft )
			{
				docFilter.SenderID = WorkspaceCore.GetCurrentLoginedStoreID();
				gridDocuments.DisplayLayout.Bands[0].Columns["ReceiverName"].Hidden = false;
				gridDocuments.DisplayLayout.Bands[0].Columns["ReceiverName"]
					.Header.Caption = GetLocalizedString( "StoreInWords" );
			}
			else if( dt.ID == (int)ValnoLia.Documents.Processes.DocumentTypes.TransferDispatchDraft )
			{
				docFilter.ReceiverID = WorkspaceCore.GetCurrentLoginedStoreID();
				gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"].Hidden = false;
				gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"]
					.Header.Caption = GetLocalizedString( "StoreOutWords" );
			}
			else if( dt.IsStockApplicable )
			{
				if( dt.VendorIsSender )
				{
					docFilter.ReceiverID = WorkspaceCore.GetCurrentLoginedStoreID();
					gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"].Hidden = false;
					gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"]
						.Header.Caption = GetLocalizedString( "VendorWord" );
				}
				else
				{
					docFilter.SenderID = WorkspaceCore.GetCurrentLoginedStoreID();
					gridDocuments.DisplayLayout.Bands[0].Columns["ReceiverName"].Hidden = false;
					gridDocuments.DisplayLayout.Bands[0].Columns["ReceiverName"]
						.Header.Caption = GetLocalizedString( "VendorWord" );
				}
			}
			else if( panelStores.Visible  )
			{
				gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"].Hidden = false;
				if( dt.VendorIsSender )
				{
					gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"]
						.Header.Caption = GetLocalizedString( "VendorWord" );
				}
				else
				{
					gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"]
						.Header.Caption = GetLocalizedString( "StoreWord" );
				}
			}

			ValnoLia.Documents.UI.Components.WorkCenter.WorkCenterDictionary.DocumentTypeAttribute Action =
					ValnoLia.Documents.UI.Components.WorkCenter.WorkCenterDictionary.GetActionAttribute( documentTypeID );
			if( Action != null )
			{
				if( Action.SenderCaption != null && Action.SenderCaption.Length != 0 )
				{
					gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"]
						.Header.Caption = Action.SenderCaption;
				}
			}

			bool ShowSenderReceiverInDraftList = true;
			if( Boolean.TryParse( ValnoLia.Documents.UI.Components.WorkCenter.WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID( dt.ID,
				"ShowDraftSenderReceiver", "true" ), out ShowSenderReceiverInDraftList ) )
			{
				UltraGridColumn col2 = gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"];
				UltraGridColumn col3 = gridDocuments.DisplayLayout.Bands[0].Columns["ReceiverName"];

				if( !col2.Hidden && !ShowSenderReceiverInDraftList )
					col2.Hidden = true;

				if( !col3.Hidden && !ShowSenderReceiverInDraftList )
					col3.Hidden = true;
			}

			// find drafts
			docFilter.AppendDoumentType( SelectedDocumentTypeID );
			docFilter.AppendDocumentStatus( (int)ValnoLia.Documents.Contract.SelectDocuments.DocumentStatuses.Draft );

			ValnoLia.Documents.Client.Common.SelectDocuments.DocumentFinderManager documentFinderManager =
				new ValnoLia.Documents.Client.Common.SelectDocuments.DocumentFinderManager();
			gridDocuments.DataSource = documentFinderManager.FindDocument( docFilter ).Tables[ 1 ];

			counterLabelControl.SetupCounter( GetLocalizedString( "DraftWord" ), GetLocalizedString( "DraftsWord" ), gridDocuments );

			if ( panelStores.Visible )
			{
				Infragistics.Win.ValueListItem current = null;
                foreach (UltraGridRow oRow in gridDocuments.Rows)
                {
					if( !dt.IsStockApplicable )
					{
						int StoreID = 0;
						if( dt.VendorIsSender )
						{
							StoreID = (int)oRow.Cells["ReceiverCode"].Value;
						}
						else
						{
							StoreID = (int)oRow.Cells["SenderCode"].Value;
						}

						if( null == ValnoLia.Documents.UI.Dictionaries.DictionarySource.LookupPermissionStore( StoreID, ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature( this.documentTypeID ) ) )
							continue;
					}

                    string storeName = Convert.ToString(oRow.Cells["ReceiverName"].Value);
                    if( !IsHasStore( storeName ) )
                    {
                        if (storeName == WirelessClient.ApplicationClient.Instance.MyPermissionManager.DefaultStoreName)
                        {
                            current = comboEditorStores.Items.Add(storeName, storeName);
                        }
                        else
                        {
                            comboEditorStores.Items.Add(storeName, storeName);
                        }
                    }
                }

				int index = 0;
				if( current != null )
					index = comboEditorStores.Items.IndexOf( current );

				if( -1 == index )
				{
					index = 0;
				}

				if( comboEditorStores.Items.Count > 0 )
					comboEditorStores.SelectedIndex = index;
			}

			gridDocuments.DisplayLayout.Bands[0].Columns["TotalAmount"].Hidden =
				dt.ID == (int)ValnoLia.Documents.Processes.DocumentTypes.TransferDraft ||
				dt.ID == (int)ValnoLia.Documents.Processes.DocumentTypes.TransferDispatchDraft ||
				dt.ID == (int)ValnoLia.Documents.Processes.DocumentTypes.ReceiptDraft ||
				dt.ID == (int)ValnoLia.Documents.Processes.DocumentTypes.TransferReceiptDraft ||
				(int)WirelessClient.ApplicationClient.ItemPermission( "M026A002S001F001" ) != 0;

			if( dt.ID == (int)ValnoLia.Documents.Processes.DocumentTypes.TransferReceipt )
			{
				comboEditorStores.Enabled = false;
			}

			if( SelectedDocumentTypeID == (int)ValnoLia.Documents.Processes.DocumentTypes.TransferReceiptDraft
				|| SelectedDocumentTypeID == (int)ValnoLia.Documents.Processes.DocumentTypes.TransferDispatchDraft )
			{
				if( gridDocuments.DataSource != null && gridDocuments.Rows.Count != 0 )
				{
					foreach( UltraGridRow row in gridDocuments.Rows )
					{
						if( row.Hidden || row.IsFilterRow )
						{
							continue;
						}

						//pre-select the first row
						gridHelper.SelectRow( row );
						break;
					}
				}
			}
		}

		private int SelectedDocumentTypeID
		{
			get
			{
				return documentTypeID;
			}
		}

		private bool IsHasStore( string storeName )
		{
			foreach( object obj in comboEditorStores.Items.All )
			{
				if( storeName == obj.ToString() )
					return true;
			}
			return false;
		}

		/// <summary>
		/// Id of selected document.
		/// </summary>
		public System.Guid SelectedDocumentID
		{
			get
			{
				return selectedDocumentID;
			}
		}

		private void DraftChooserForm_Load( object sender, System.EventArgs e )
		{
			InitDraftChooser();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if( null == gridHelper.GetSelectedRow() )
				return;

			DialogResult = DialogResult.OK;

			selectedDocumentID = (System.Guid)gridHelper.GetSelectedRow().Cells["DocHeaderId"].Value;

			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;

			Close();
		}

		private void gridDocuments_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			buttonOK.Enabled = null != gridHelper.GetSelectedRow();
		}

		private void gridDocuments_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( gridHelper.IsRegularRowUnderCursor( e.Location ) )
			{
				buttonOK_Click( sender, e );
			}
		}

		private void comboEditorStores_ValueChanged(object sender, System.EventArgs e)
		{
			gridDocuments.BeginUpdate();
			try
			{
				ValnoLia.Documents.Client.Management.DocumentType dt =
					ValnoLia.Documents.UI.Dictionaries.DictionarySource.LookupDictionaryObject( "DocumentTypes", this.documentTypeID, false ) as ValnoLia.Documents.Client.Management.DocumentType;

				string selectedItemValue = comboEditorStores.SelectedItem != null ? comboEditorStores.SelectedItem.DataValue.ToString() : comboEditorStores.Text;
				int visibledCount = 0;
                UltraGridRow currRow = null;
				foreach( UltraGridRow row in gridDocuments.Rows )
				{
					bool hidden = !row.Cells["ReceiverName"].Value.ToString().Equals( selectedItemValue );
                    if (!hidden && currRow == null)
                        currRow = row;

					// check store has permission or not
					if( !dt.IsStockApplicable )
					{
						int StoreID = 0;
						if( dt.VendorIsSender )
						{
							StoreID = (int)row.Cells["ReceiverCode"].Value;
						}
						else
						{
							StoreID = (int)row.Cells["SenderCode"].Value;
						}
						if( null == ValnoLia.Documents.UI.Dictionaries.DictionarySource.LookupPermissionStore( StoreID, ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature( this.documentTypeID ) ) )
							hidden = true;
					}

                    row.Hidden = hidden;

					visibledCount += hidden ? 0 : 1;
				}

                if (currRow != null)
                    gridHelper.SelectRow(currRow);
			}
			catch( Exception ex )
			{
				WorkspaceCore.HandleException( ex );
			}
			finally
			{
				gridDocuments.EndUpdate();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TrackingNumber");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocNumber");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TotalAmount");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Title");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceiverName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatingDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocHeaderId");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SenderName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentTypeId");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentTypeName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusId");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackTotalQuantity");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceiverID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceiverCode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SenderID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReferenceNumber");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SenderCode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EStatus", 0);
			this.gridDocuments = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.buttonOK = new Infragistics.Win.Misc.UltraButton();
			this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
			this.counterLabelControl = new ValnoLia.Documents.UI.Controls.CounterLabelControl();
			this.panelStores = new System.Windows.Forms.Panel();
			this.comboEditorStores = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.labelReceiver = new Infragistics.Win.Misc.UltraLabel();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panelGrid = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.gridDocuments)).BeginInit();
			this.panelStores.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorStores)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			this.panelGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridDocuments
			// 
			this.gridDocuments.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.Caption = "Status";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
			ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
			appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
			ultraGridColumn2.CellAppearance = appearance1;
			ultraGridColumn2.Header.Caption = "Tracking Num.";
			ultraGridColumn2.Header.VisiblePosition = 8;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn2.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(86, 0);
			ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
			appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
			ultraGridColumn3.CellAppearance = appearance2;
			ultraGridColumn3.Header.Caption = "Doc. Number";
			ultraGridColumn3.Header.VisiblePosition = 1;
			ultraGridColumn3.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(75, 0);
			ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
			appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
			ultraGridColumn4.CellAppearance = appearance3;
			ultraGridColumn4.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn4.Format = "$###,##0.00";
			ultraGridColumn4.Header.Caption = "Total";
			ultraGridColumn4.Header.VisiblePosition = 5;
			ultraGridColumn4.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(106, 0);
			ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn5.Header.VisiblePosition = 2;
			ultraGridColumn5.RowLayoutColumnInfo.OriginX = 13;
			ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(121, 0);
			ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn6.Header.Caption = "Receiver";
			ultraGridColumn6.Header.VisiblePosition = 3;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn6.RowLayoutColumnInfo.OriginX = 11;
			ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(151, 0);
			ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn7.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn7.Header.Caption = "Date";
			ultraGridColumn7.Header.VisiblePosition = 4;
			ultraGridColumn7.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(75, 0);
			ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
			appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
			ultraGridColumn8.CellAppearance = appearance4;
			ultraGridColumn8.Header.Caption = "Doc ID";
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn8.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(74, 0);
			ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn9.Header.Caption = "Sender";
			ultraGridColumn9.Header.VisiblePosition = 6;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn9.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(154, 0);
			ultraGridColumn9.RowLayoutColumnInfo.SpanX = 3;
			ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn10.Header.VisiblePosition = 9;
			ultraGridColumn10.Hidden = true;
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
			ultraGridColumn17.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn17.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(124, 0);
			ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn18.Header.VisiblePosition = 17;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn19.Header.VisiblePosition = 18;
			ultraGridColumn19.Hidden = true;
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
			ultraGridColumn19});
			ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.gridDocuments.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.gridDocuments.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridDocuments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.gridDocuments.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridDocuments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gridDocuments.Location = new System.Drawing.Point(0, 0);
			this.gridDocuments.Name = "gridDocuments";
			this.gridDocuments.Size = new System.Drawing.Size(563, 187);
			this.gridDocuments.TabIndex = 1;
			this.gridDocuments.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
			this.gridDocuments.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridDocuments_MouseDoubleClick);
			this.gridDocuments.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridDocuments_AfterSelectChange);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new System.Drawing.Point(584, 12);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(90, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "&OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(584, 41);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(90, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// counterLabelControl
			// 
			this.counterLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.counterLabelControl.Location = new System.Drawing.Point(584, 210);
			this.counterLabelControl.Name = "counterLabelControl";
			this.counterLabelControl.Size = new System.Drawing.Size(90, 21);
			this.counterLabelControl.TabIndex = 5;
			// 
			// panelStores
			// 
			this.panelStores.Controls.Add(this.comboEditorStores);
			this.panelStores.Controls.Add(this.labelReceiver);
			this.panelStores.Location = new System.Drawing.Point(3, 3);
			this.panelStores.MinimumSize = new System.Drawing.Size(0, 23);
			this.panelStores.Name = "panelStores";
			this.panelStores.Size = new System.Drawing.Size(438, 23);
			this.panelStores.TabIndex = 14;
			this.panelStores.Visible = false;
			// 
			// comboEditorStores
			// 
			this.comboEditorStores.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboEditorStores.Location = new System.Drawing.Point(58, 0);
			this.comboEditorStores.Name = "comboEditorStores";
			this.comboEditorStores.Size = new System.Drawing.Size(379, 21);
			this.comboEditorStores.TabIndex = 10;
			this.comboEditorStores.ValueChanged += new System.EventHandler(this.comboEditorStores_ValueChanged);
			// 
			// labelReceiver
			// 
			this.labelReceiver.Location = new System.Drawing.Point(0, 2);
			this.labelReceiver.Name = "labelReceiver";
			this.labelReceiver.Size = new System.Drawing.Size(56, 14);
			this.labelReceiver.TabIndex = 11;
			this.labelReceiver.Text = "Receiver";
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.Controls.Add(this.panelGrid, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.panelStores, 0, 1);
			this.tableLayoutPanel.Location = new System.Drawing.Point(9, 11);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(569, 222);
			this.tableLayoutPanel.TabIndex = 15;
			// 
			// panelGrid
			// 
			this.panelGrid.Controls.Add(this.gridDocuments);
			this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGrid.Location = new System.Drawing.Point(3, 32);
			this.panelGrid.Name = "panelGrid";
			this.panelGrid.Size = new System.Drawing.Size(563, 187);
			this.panelGrid.TabIndex = 16;
			// 
			// DraftChooserForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(686, 240);
			this.Controls.Add(this.tableLayoutPanel);
			this.Controls.Add(this.counterLabelControl);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(569, 248);
			this.Name = "DraftChooserForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Choose a Draft";
			this.Load += new System.EventHandler(this.DraftChooserForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridDocuments)).EndInit();
			this.panelStores.ResumeLayout(false);
			this.panelStores.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorStores)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.panelGrid.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
