/*
 * Runs a dialog that gathers a new location's details under a chosen explorer tree node and saves
 * it through TransportFacade. The node's kind and the explorer view mask decide the location
 * level, the title and the parent ID. After a save, the new row is found again by display name so
 * its contact grid lines can be stored. A "stores" reload is then requested, and its response
 * handler refreshes the cached store table and tells the explorer about the new item. A static
 * list shared by all instances holds open dialogs, so Show, Close and CloseAllCopies keep it in
 * step.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;

using wscommon;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.Business;
using WirelessClient;
using WW.Common.Data;

namespace MelreVex.Wireless.UIP.Locations
{
	public class CreatedLocationForm : WirelessBaseForm
	{
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnClose;
		private LocationDateControl locationDateControl1;
		/// <summary>
		/// Node the dialog was opened from. Its type picks the level, its Tag gives the parent
		/// location, and Control.Parent.Parent is cast to ExplorerLocation for the view mask and
		/// the created-item notice.
		/// </summary>
		private UltraTreeNode _treeNode;
		/// <summary>
		/// Item last sent to save. onLoadResponse hands it to the explorer, so it must be set
		/// before the reload request goes out.
		/// </summary>
		private LocationItem _locItem;
		private Container components = null;
		public CreatedLocationForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the dialog modally over the main form while it is listed in thyselfs. The finally
		/// removes one entry for this form even if ShowDialog throws.
		/// </summary>
		public DialogResult Show()
		{
			thyselfs.Add(this);
			try
			{
				return ShowDialog( ApplicationClient.ApplicationMainForm ); 
			}
			finally
			{
				int i = thyselfs.LastIndexOf(this);
				if( i >= 0 )
				{
					thyselfs.RemoveAt(i);
				}
			}
		}
		/// <summary>
		/// Hides Form.Close, so it only runs through a CreatedLocationForm reference. If the form
		/// is no longer listed, LastIndexOf gives -1 and only the base close happens.
		/// </summary>
		public new void Close()
		{
			int i = thyselfs.LastIndexOf(this);
			if( i >= 0 )
			{
				thyselfs.RemoveAt(i);
			}
			base.Close();
		}
		/// <summary>
		/// Casting to Form calls Form.Close, not the hiding Close, so nothing is removed from
		/// thyselfs while it is being enumerated. The list is then cleared in one step.
		/// </summary>
		public static void CloseAllCopies()
		{
			foreach( object o in thyselfs )
			{
				((Form) o).Close();
			}
			thyselfs.Clear();
		}


		/// <summary>
		/// GetNextLocationEntity is called again for each test and at most one test matches. When
		/// it returns Unknown, neither the title nor the type is set and LocationTypeID keeps the
		/// designer's -1.
		/// </summary>
		public CreatedLocationForm(UltraTreeNode treeNode)
		{
			InitializeComponent();
			
			_treeNode = treeNode;
			if(this.GetNextLocationEntity()==LocationEntity.Division)
			{
				this.Text = "New Division";
				locationDateControl1.LocationTypeID = 2;
			}
			if(this.GetNextLocationEntity()==LocationEntity.Region)
			{
				this.Text = "New Region";
				locationDateControl1.LocationTypeID = 1;
			}
			if(this.GetNextLocationEntity()==LocationEntity.District)
			{
				this.Text = "New District";
				locationDateControl1.LocationTypeID = (int)LocationEntity.District;
			}
			if(this.GetNextLocationEntity()==LocationEntity.Store)
			{
				this.Text = "New Store";
				locationDateControl1.LocationTypeID = (int)LocationEntity.Store;
			}
			locationDateControl1.LocationClassID = LocationClassType.Reladex;
			locationDateControl1.Active = true;
			locationDateControl1.EnabledActive = locationDateControl1.VisibleCompanyLogo = locationDateControl1.VisibleCountryCombo = false;

			// Seeds two contact rows with contact types 5 and 6, each with a phone mask and the
			// mask's zero placeholder. Update commits each row before the next CreateEmptyLine, so
			// the rows are reached by index 0 and 1.
			locationDateControl1.CreateEmptyLine();
			locationDateControl1.UltraGrid.Rows[0].Cells["ContactTypeID"].Value = 5;
			locationDateControl1.UltraGrid.Rows[0].Cells["ContactInformation"].Column.MaskInput = "(###) ###-####";
			locationDateControl1.UltraGrid.Rows[0].Cells["ContactInformation"].Value = "(000) 000-0000";
			locationDateControl1.UltraGrid.Rows[0].Update();
			locationDateControl1.CreateEmptyLine();
			locationDateControl1.UltraGrid.Rows[1].Cells["ContactTypeID"].Value = 6;
			locationDateControl1.UltraGrid.Rows[1].Cells["ContactInformation"].Column.MaskInput = "(###) ###-####";
			locationDateControl1.UltraGrid.Rows[1].Cells["ContactInformation"].Value = "(000) 000-0000";
			locationDateControl1.UltraGrid.Rows[1].Update();
		}
		/// <summary>
		/// Builds a Store dialog whatever kind of node is passed, with the same two seeded contact
		/// rows as the public constructor.
		/// </summary>
		private CreatedLocationForm(UltraTreeNode treeNode, bool retail)
		{
			InitializeComponent();
			
			this._treeNode = treeNode;
			this.Text = "New Store";
			locationDateControl1.Active = true;
			locationDateControl1.EnabledActive = false;
			locationDateControl1.VisibleCompanyLogo = locationDateControl1.VisibleCountryCombo = false;
			locationDateControl1.LocationTypeID = (int)LocationEntity.Store;
			locationDateControl1.LocationClassID = LocationClassType.Reladex;
			
			locationDateControl1.CreateEmptyLine();
			locationDateControl1.UltraGrid.Rows[0].Cells["ContactTypeID"].Value = 5;
			locationDateControl1.UltraGrid.Rows[0].Cells["ContactInformation"].Column.MaskInput = "(###) ###-####";
			locationDateControl1.UltraGrid.Rows[0].Cells["ContactInformation"].Value = "(000) 000-0000";
			locationDateControl1.UltraGrid.Rows[0].Update();
			locationDateControl1.CreateEmptyLine();
			locationDateControl1.UltraGrid.Rows[1].Cells["ContactTypeID"].Value = 6;
			locationDateControl1.UltraGrid.Rows[1].Cells["ContactInformation"].Column.MaskInput = "(###) ###-####";
			locationDateControl1.UltraGrid.Rows[1].Cells["ContactInformation"].Value = "(000) 000-0000";
			locationDateControl1.UltraGrid.Rows[1].Update();
		}
		
		/// <summary>
		/// Opens the store dialog modally through Show. The returned DialogResult is discarded.
		/// </summary>
		public static void ShowCreateRetail(UltraTreeNode treeNode)
		{	
			CreatedLocationForm form = new CreatedLocationForm(treeNode, true);
			form.Show();	
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreatedLocationForm));
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.locationDateControl1 = new LocationDateControl();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAdd.Location = new System.Drawing.Point(488, 412);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(96, 24);
			this.btnAdd.TabIndex = 10;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(592, 412);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(96, 24);
			this.btnClose.TabIndex = 11;
			this.btnClose.Text = "Cancel";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// locationDateControl1
			// 
			this.locationDateControl1.Active = false;
			this.locationDateControl1.ActiveStatusEnabled = true;
			this.locationDateControl1.AddressOne = "";
			this.locationDateControl1.AddressTwo = "";
			this.locationDateControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)); 
			this.locationDateControl1.City = "";
			this.locationDateControl1.DisplayName = "";
			this.locationDateControl1.DisplayNameReadOnly = false;
			this.locationDateControl1.EnabledActive = true;
			this.locationDateControl1.Location = new System.Drawing.Point(0, 0);
			this.locationDateControl1.LocationClassID = MelreVex.Wireless.Business.LocationClassType.Hurst;
			this.locationDateControl1.LocationData = ((MelreVex.Wireless.Business.LocationItem)(resources.GetObject("locationDateControl1.LocationData")));
			this.locationDateControl1.LocationName = "";
			this.locationDateControl1.LocationTypeID = -1;
			this.locationDateControl1.LockControls = true;
			this.locationDateControl1.Name = "locationDateControl1";
			this.locationDateControl1.Size = new System.Drawing.Size(696, 408);
			this.locationDateControl1.State = "  ";
			this.locationDateControl1.TabIndex = 1;
			this.locationDateControl1.VisibleActivation = true;
			this.locationDateControl1.VisibleCompanyLogo = true;
			this.locationDateControl1.VisibleCountryCombo = true;
			this.locationDateControl1.Zip = "";
			// 
			// CreatedLocationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(696, 442);
			this.Controls.Add(this.locationDateControl1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnAdd);
			this.MinimumSize = new System.Drawing.Size(704, 469);
			this.Name = "CreatedLocationForm";
			this.Text = "Created Location";
			this.Load += new System.EventHandler(this.CreatedLocationForm_Load);
			this.Controls.SetChildIndex(this.btnAdd, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.locationDateControl1, 0);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Eventos
		/// <summary>
		/// Order matters here. First come the detached-node exit, grid errors, a blank name and a
		/// Hurst store. Then one of three save branches runs, then the reload request, the success
		/// message and the close.
		/// </summary>
		public void btnAdd_Click(object sender, System.EventArgs e)
		{
			// A node whose tree control has no parent cannot reach the explorer used below, so the
			// dialog just closes without saving.
			if(this._treeNode.Control.Parent == null)
			{
				this.Close();
				return;
			}
			if(this.locationDateControl1.HasError())
			{
				this.locationDateControl1.UltraGrid.Focus();
				this.locationDateControl1.UltraGrid.PerformAction( Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode );
				return;
			}
			
			// The trimmed name is written back, so the saved item and the later Select1 lookup use
			// the same text.
			this.locationDateControl1.DisplayName = this.locationDateControl1.DisplayName.Trim();
			if(this.locationDateControl1.DisplayName.Trim() == string.Empty)
			{
				System.Windows.Forms.MessageBox.Show(ResManager.GetString( ResourceMessage.Alert_RequiredDisplayName ),
					ResManager.GetString( ResourceMessage.SystemTitleMessage ));
				return;
			}


			// LocationData is read only after FixChanges. The Hurst check and every save branch
			// use the data as it stands after this call.
			locationDateControl1.FixChanges();
			
		    // A Store whose class is Hurst is refused and the dialog stays open.
		    if( locationDateControl1.LocationData.LocationTypeID == (int)LocationEntity.Store && 
				locationDateControl1.LocationData.LocationClassID == LocationClassType.Hurst)
			{
				MessageBox.Show(this, ResManager.GetString(ResourceMessage.Alert_CannotAddHurstLocationInWS ),
					ResManager.GetString( ResourceMessage.SystemTitleMessage ), MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}

			Int32 ID = Convert.ToInt32(this._treeNode.Key);

			// For a DistrictNode, GetNextLocationEntity always yields Store. ID -1 marks the item
			// as new, and with no Tag the parent ID becomes 0.
			if(this._treeNode is DistrictNode)
			{
				_locItem = this.locationDateControl1.LocationData;
				_locItem.LocationTypeID  = (int) this.GetNextLocationEntity();
				_locItem.ID = -1;
				if(this._treeNode.Tag == null)
					_locItem.ParentID = 0;
				else
					_locItem.ParentID = ((UltraTreeNodeTagObject)this._treeNode.Tag).Location.ID;

				BusinessBase.FLCollection fl = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.LocationItem));
				fl.Add(_locItem);
				ServiceMessage save = new ServiceMessage(); 
				save.AddQuery( "CreatedLocation", fl );
				
				try
				{
					save = TransportFacade.Save( save );
				}
				catch( Exception ex )
				{
					MessageBox.Show( ex.Message, ResManager.GetString( ResourceMessage.SystemTitleMessage ), MessageBoxButtons.OK, MessageBoxIcon.Error );
					// On a failed save the item leaves the local collection and the method returns
					// before the reload, so the user can correct the data and press Add again.
					fl.RemoveItem(_locItem);
					return;
				}
				//reubicando locid tomandolo de la base de datos.
				var storeManager = TransportFacade.GetStoreManager();
				// The new row's ID is found again by display name: the newest (highest ID) active
				// location with that name is the one just created; with no active match the
				// contact lines are never saved.
				LocationItem[] ocol = storeManager.ServiceOperation<LocationItem[]>(s => s.Select1(_locItem.DisplayName), null);
				foreach(LocationItem loci in ocol.OrderByDescending(l => l.ID))
				{
					if(loci.Active)
					{
						this.locationDateControl1.SaveGridData(loci.ID);
						break;
					}	
				}				
			}
			else
			{
				// An OrganizationNode whose explorer mask lacks the Region bit always saves a
				// Store. For example, with the mask District|Store this branch runs, while with
				// Division|Region the last branch runs instead.
				if( (this._treeNode is OrganizationNode ) && (((ExplorerLocation)this._treeNode.Control.Parent.Parent).ViewMask & LocationExplorerViewType.Region) == LocationExplorerViewType.None )
				{
					_locItem = this.locationDateControl1.LocationData;
					_locItem.LocationTypeID  = (int) MelreVex.Wireless.Business.LocationEntity.Store;
					if( _locItem.ID != -1)
					{
						_locItem.ID = -1;
					}
					if(this._treeNode.Tag == null)
					{
						// With no Tag the parent ID becomes Int32.MaxValue. With a Tag it is the
						// tag's ID only when the tag location is a District, and -1 otherwise.
						_locItem.ParentID = Int32.MaxValue;
					}
					else
					{
						UltraTreeNodeTagObject tago = (UltraTreeNodeTagObject)this._treeNode.Tag;
						if(tago.Location.LocationTypeID == (int)MelreVex.Wireless.Business.LocationEntity.District /* 3 */)
							_locItem.ParentID = tago.Location.ID;
						else 
							_locItem.ParentID = -1;
					}

					// Only this branch sets a fixed time zone of -5.0 and DayLight 1. The other
					// branches keep whatever the control supplied.
					_locItem.TimeZone = -5.0m;
					_locItem.DayLight = 1;

					BusinessBase.FLCollection fl = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.LocationItem));
					fl.Add(_locItem);
					ServiceMessage save = new ServiceMessage(); 
				
					save.AddQuery( "CreatedLocation", fl );
				
					try
					{
						 TransportFacade.Save( save );
					}
					catch( Exception ex )
					{
						MessageBox.Show( ex.Message, ResManager.GetString( ResourceMessage.SystemTitleMessage ), MessageBoxButtons.OK, MessageBoxIcon.Error );
						fl.RemoveItem(_locItem);
						return;
					}
					//reubicando locid tomandolo de la base de datos.
					var storeManager = TransportFacade.GetStoreManager();
					// Same lookup as the district branch: the highest-ID active match by display
					// name receives the grid data, and with no active match the grid is not saved.
					LocationItem[] ocol = storeManager.ServiceOperation<LocationItem[]>(s => s.Select1(_locItem.DisplayName), null);
					foreach(LocationItem loci in ocol.OrderByDescending(l => l.ID))
					{
						if(loci.Active)
						{
							this.locationDateControl1.SaveGridData(loci.ID);
							break;
						}	
					}
				}
				else
				{
					// Covers all remaining nodes, so the type can be Unknown when the view mask
					// has no matching bit. With no Tag the parent ID becomes -1.
					_locItem = this.locationDateControl1.LocationData;
					_locItem.LocationTypeID = (int) this.GetNextLocationEntity();
					_locItem.ID = -1;
					if(this._treeNode.Tag == null)
						_locItem.ParentID = -1;
					else
						_locItem.ParentID = ((UltraTreeNodeTagObject)this._treeNode.Tag).Location.ID;

					BusinessBase.FLCollection fl = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.LocationItem));
					fl.Add(_locItem);
					ServiceMessage save = new ServiceMessage(); 
					save.AddQuery( "CreatedLocation", fl );
					try
					{
						save = TransportFacade.Save( save );
					}
					catch( Exception ex )
					{
						MessageBox.Show( ex.Message, ResManager.GetString( ResourceMessage.SystemTitleMessage ), MessageBoxButtons.OK, MessageBoxIcon.Error );
						fl.RemoveItem(_locItem);
						return;
					}
					//reubicando locid tomandolo de la base de datos.
					var storeManager = TransportFacade.GetStoreManager();
					LocationItem[] ocol = storeManager.ServiceOperation<LocationItem[]>(s => s.Select1(_locItem.DisplayName), null);
					foreach(LocationItem loci in ocol.OrderByDescending(l => l.ID))
					{
						if(loci.Active)
						{
							this.locationDateControl1.SaveGridData(loci.ID);
							break;
						}	
					}	
				}
					
					
			}

			// Reached only after a successful branch. onLoadResponse runs when the "stores" answer
			// arrives and relies on _treeNode and _locItem set above.
			SelectMessage sm1 = new SelectMessage("stores");
			base.SendRequest(new onResponseFunctionPointer(onLoadResponse), sm1.ToString());

			MessageBox.Show( this, "Location's info was successfully saved.", ResManager.GetString(ResourceMessage.SystemTitleMessage) );

			this.Close();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion 
		#region Metodos privados

		/// <summary>
		/// Returns the first level enabled in the explorer mask, starting at the node's own tier.
		/// An OrganizationNode tests Division, Region, District and Store in that order. A
		/// RegionNode starts at Region and a MarketNode at District. A DistrictNode always gives
		/// Store, and any other node gives Unknown. For example, an OrganizationNode with the mask
		/// Region|Store yields Region.
		/// </summary>
		private LocationEntity GetNextLocationEntity()
		{
			if ( this._treeNode is OrganizationNode )
			{
				if ( (((ExplorerLocation)this._treeNode.Control.Parent.Parent).ViewMask & LocationExplorerViewType.Division) > LocationExplorerViewType.None )
				{
					return LocationEntity.Division;
				}
				else if ( (((ExplorerLocation)this._treeNode.Control.Parent.Parent).ViewMask & LocationExplorerViewType.Region) > LocationExplorerViewType.None )
				{
					return LocationEntity.Region;
				}
				else if ( (((ExplorerLocation)this._treeNode.Control.Parent.Parent).ViewMask & LocationExplorerViewType.District) > LocationExplorerViewType.None )
				{
					return LocationEntity.District;
				}
				else if ( (((ExplorerLocation)this._treeNode.Control.Parent.Parent).ViewMask & LocationExplorerViewType.Store) > LocationExplorerViewType.None )
				{
					return LocationEntity.Store;
				}
				else
					return LocationEntity.Unknown;
			}
			else if ( this._treeNode is RegionNode )
			{
				if ( (((ExplorerLocation)this._treeNode.Control.Parent.Parent).ViewMask & LocationExplorerViewType.Region) > LocationExplorerViewType.None )
				{
					return LocationEntity.Region;
				}
				else if ( (((ExplorerLocation)this._treeNode.Control.Parent.Parent).ViewMask & LocationExplorerViewType.District) > LocationExplorerViewType.None )
				{
					return LocationEntity.District;
				}
				else if ( (((ExplorerLocation)this._treeNode.Control.Parent.Parent).ViewMask & LocationExplorerViewType.Store) > LocationExplorerViewType.None )
				{
					return LocationEntity.Store;
				}
				else
					return LocationEntity.Unknown;
			}
			else if ( this._treeNode is MarketNode )
			{
				if ( (((ExplorerLocation)this._treeNode.Control.Parent.Parent).ViewMask & LocationExplorerViewType.District) > LocationExplorerViewType.None )
				{
					return LocationEntity.District;
				}
				else if ( (((ExplorerLocation)this._treeNode.Control.Parent.Parent).ViewMask & LocationExplorerViewType.Store) > LocationExplorerViewType.None )
				{
					return LocationEntity.Store;
				}
				else
					return LocationEntity.Unknown;
			}
			else if ( this._treeNode is DistrictNode )
			{
				return LocationEntity.Store;
			}
			else
				return LocationEntity.Unknown;
		}

		/// <summary>
		/// Calls CreateEmptyLine once more, after the constructor's two seeded rows, and takes the
		/// main form's icon.
		/// </summary>
		private void CreatedLocationForm_Load(object sender, System.EventArgs e)
		{
			locationDateControl1.CreateEmptyLine();
			this.Icon = ApplicationClient.ApplicationMainForm.Icon;
		}
		#endregion

		#region Propiedades
		/// <summary>
		/// Pass-through to the control's VisibleActivation, which governs display of the
		/// active-status option.
		/// </summary>
		public bool VisibleActiveStatus
		{
			get
			{
				return this.locationDateControl1.VisibleActivation;
			}
			set
			{
				this.locationDateControl1.VisibleActivation = value;
			}
		}
		#endregion

		#region Implementacion de eventos 
		/// <summary>
		/// Runs when the "stores" reload answers. Parse failures are reported and the cached store
		/// table is left as it was; the tree is still told about the new location.
		/// </summary>
		public void onLoadResponse(string response)
		{
			if(TryResponse(response))
			{
				try
				{
					ResponseMessage rm = ResponseMessage.RestoreObject(response);
					using (DataSet destinations = new DataSet())
					{
						destinations.ReadXml(new System.IO.StringReader(rm.Data));
						// The table is cleared only after ReadXml succeeds, so a parse error
						// leaves it intact. An error during the merge, however, leaves it already
						// cleared.
						WirelessClient.ApplicationClient.dataset.stores.Clear();
						//Apply Logic Presentation Layer dataTypes
						CDataSetUtils.MergeColumnDataTypeAware( WirelessClient.ApplicationClient.dataset, destinations );
					}
				}
				catch( Exception ex )
				{
					MessageBox.Show( ex.Message, ResManager.GetString( ResourceMessage.SystemTitleMessage ), MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}

			((ExplorerLocation)this._treeNode.Control.Parent.Parent).OnLocationItemCreated(new LocationItemCreatedEventArgs(this._locItem, this._treeNode));

			// Sets the dialog result to Yes and closes. Close tolerates the form already being
			// absent from thyselfs, as after the close at the end of btnAdd_Click.
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}
		#endregion
		/// <summary>
		/// Static and shared by every instance. A form is added on each Show entry and one entry is
		/// removed on exit, so nested Show calls can list the same form more than once.
		/// </summary>
		private static ArrayList thyselfs = new ArrayList();

	}
}
