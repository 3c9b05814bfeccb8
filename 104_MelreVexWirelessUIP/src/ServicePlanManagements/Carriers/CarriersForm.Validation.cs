/*
 * Holds the validation, save and market-editing logic of the carrier form. LoadDataValidation
 * copies the current carrier's stored validation entries for ESN, SIM, phone and PIN code into the
 * editors. IsFormModified compares the editors and grid tables with the carrier. IsFormValid
 * checks the validation page and then the carrier name's uniqueness. Save writes the edits back,
 * updates the selected tree node and rebuilds the cached contract types. The market methods
 * create, rename and delete markets through the markets tree. Each works on CurrentCarrier and the
 * tree's first selected node.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

using MelreVex.Wireless;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Collections;
using MelreVex.Wireless.Client;

using MelreVex.Wireless.UIP.ServicePlanManagements.Processes;
using MelreVex.DataValidation.Carrier.Entities;
using WirelessClient;
namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
	public partial class CarriersForm
	{
		#region 	DataValidation

		/// <summary>
		/// Loading data validation.
		/// </summary>
		private void LoadDataValidation()
		{
			// Runs before the null check, so it still runs when no carrier is selected and nothing
			// is loaded afterwards.
			ClearControlState();

			Carrier selCarrier = GetCurrentCarrier();

			// Both the tree selection and CurrentCarrier must be set, although the context is read
			// only for CurrentCarrier.
			if ( selCarrier == null || this.CurrentCarrier == null )
			{
				return;
			}

			object[] context;
			// Each context item that is a CarrierValidationEntity is routed by its pair of
			// ControlContext and ValidationContext to one editor; items of other types are skipped
			// by the "as" cast.
			CarrierDataValidationProcesses.GetContext( this.CurrentCarrier, out context );
			foreach ( object item in context )
			{
				CarrierValidationEntity validation = item as CarrierValidationEntity;
				if ( null != validation )
				{
					// Only an exactly empty string is skipped, and its editor keeps whatever value
					// it already had.
					if ( validation.ValidationData == string.Empty )
						continue;

					if ( validation.ControlContext == CarrierControlContext.ESN )
					{
						if ( validation.ValidationContext == CarrierValidationContext.Required )
						{
							// Convert.ToBoolean accepts "True" or "false" in any letter case; any
							// other text throws a FormatException.
							this.chkEsnRequired.Checked = Convert.ToBoolean( validation.ValidationData );
						}
						else if ( CarrierValidationContext.MinValue == validation.ValidationContext )
						{
							// Convert.ToInt32 throws on non-numeric text, so a bad stored length
							// stops the whole load at this entry.
							this.txtEsnMinLength.Value = Convert.ToInt32( validation.ValidationData );
						}
						else if ( CarrierValidationContext.MaxValue == validation.ValidationContext )
						{
							this.txtEsnMaxLength.Value = Convert.ToInt32( validation.ValidationData );
						}
						else if ( CarrierValidationContext.Format == validation.ValidationContext )
						{
							this.txtEsnFormat.Text = validation.ValidationData;
						}
					}
					else if ( validation.ControlContext == CarrierControlContext.Sim )
					{
						if ( validation.ValidationContext == CarrierValidationContext.Required )
						{
							this.chkSimRequired.Checked = Convert.ToBoolean( validation.ValidationData );
						}
						else if ( CarrierValidationContext.MinValue == validation.ValidationContext )
						{
							this.txtSimMinLength.Value = Convert.ToInt32( validation.ValidationData );
						}
						else if ( CarrierValidationContext.MaxValue == validation.ValidationContext )
						{
							this.txtSimMaxLength.Value = Convert.ToInt32( validation.ValidationData );
						}
						else if ( CarrierValidationContext.Format == validation.ValidationContext )
						{
							this.txtSimFormat.Text = validation.ValidationData;
						}
						else if ( CarrierValidationContext.UpgradeUnavailable == validation.ValidationContext )
						{
							// UpgradeUnavailable is read only under the Sim context; the same
							// setting under any other control is ignored.
							this.chkUnavailable.Checked = Convert.ToBoolean( validation.ValidationData );
						}
					}
					else if ( validation.ControlContext == CarrierControlContext.Phone )
					{
						// Phone and PIN code have no Format entry, which matches
						// ValidateDataValidationPage passing no mask editor for them.
						if ( validation.ValidationContext == CarrierValidationContext.Required )
						{
							this.chkPhoneRequired.Checked = Convert.ToBoolean( validation.ValidationData );
						}
						else if ( CarrierValidationContext.MinValue == validation.ValidationContext )
						{
							this.txtPhoneMinLength.Value = Convert.ToInt32( validation.ValidationData );
						}
						else if ( CarrierValidationContext.MaxValue == validation.ValidationContext )
						{
							this.txtPhoneMaxLength.Value = Convert.ToInt32( validation.ValidationData );
						}
					}
					else if ( validation.ControlContext == CarrierControlContext.PinCode )
					{
						if ( validation.ValidationContext == CarrierValidationContext.Required )
						{
							this.chkPinCodeRequired.Checked = Convert.ToBoolean( validation.ValidationData );
						}
						else if ( CarrierValidationContext.MinValue == validation.ValidationContext )
						{
							this.txtPinCodeMinLength.Value = Convert.ToInt32( validation.ValidationData );
						}
						else if ( CarrierValidationContext.MaxValue == validation.ValidationContext )
						{
							this.txtPinCodeMaxLength.Value = Convert.ToInt32( validation.ValidationData );
						}
					}
				}
			}
		}

		#endregion

		#region 	Common

		/// <summary>
		/// Returns the button that was pressed; DeleteMarket uses it to confirm, and the OK-only
		/// callers ignore it.
		/// </summary>
		private DialogResult ShowWarning( string message, MessageBoxButtons buttons )
		{
			return MessageBox.Show( message, ResManager.DefaultMessageCaption, buttons, MessageBoxIcon.Warning );
		}

		private void Save()
		{
			Carrier carrier = this.CurrentCarrier;
			if ( null ==  carrier )
			{
				return;
			}

			carrier.Name = this.edCarrierName.Text.Trim();
			carrier.ReferenceNumber = this.edReferenceNum.Text.Trim();
			carrier.IsActive = this.chCarrierStatus.Checked;
			// Colours the first selected carrier node, so a node must be selected or
			// SelectedNodes[0] throws.
			if ( carrier.IsActive == true )
			{
				this.CarriersTree.TreeControl.SelectedNodes[0].Override.NodeAppearance.ForeColor = Color.Black;
			}
			else
			{
				this.CarriersTree.TreeControl.SelectedNodes[0].Override.NodeAppearance.ForeColor = Color.Gray;
			}

			// Hands over the DataTables behind six grids; GetTbl yields null for a grid whose
			// source is not a DataTable.
			ServicePlanManagerHelper.UpdateCarrier( carrier,
													GetTbl( this.ContractTypesGrid.GridControl ),
													GetTbl( this.ContractTermsGrid.GridControl ),
													GetTbl( this.CommissionTypesGrid.GridControl ),
													GetTbl( this.DealerCodesGrid.GridControl ),
													GetTbl( this.ActNoteRulesGrid.GridControl ),
													GetTbl( this.ChargebackGrid.GridControl ) );

			// Validation values and account data are saved only after UpdateCarrier has been
			// called.
			SaveValidationValues();
			this.saveAccountData();

			this.CarriersTree.TreeControl.SelectedNodes[0].Text = GetCarrierNodeText( carrier );

			// With the active-only filter on, a carrier saved as inactive is taken out of the tree
			// right away.
			if ( carrier.IsActive == false && this.chActiveFilter.Checked == true )
			{
				this.CarriersTree.TreeControl.SelectedNodes[0].Remove();
			}

			#region 	Update carrier mountains

			// The child reload and the contract-type cache rebuild happen only when OKInProcess is
			// false; the handler rebinding below runs in both cases.
			if ( this.OKInProcess == false )
			{
				InitActNoteRulesGrid()	;
				// Remove all child. Reload them.
				LoadChilds( carrier.Identity );

				// Inactive cached types of this carrier are collected first and removed in a
				// second loop, so the cache is not changed while it is being enumerated.
				List<CarrierContractType> DelCarrierContractTypes =
					new List<CarrierContractType>( );
				foreach ( CarrierContractType cTerm in InternalServicePlanManager.CashCarrierContractTypes )
				{
					if ( carrier.Identity == cTerm.OwnerCarrier.Identity )
					{
						if ( cTerm.IsActive == false )
						{
							DelCarrierContractTypes.Add( cTerm );
						}
					}
				}
				foreach ( CarrierContractType delCarrierContractType in DelCarrierContractTypes )
				{
					InternalServicePlanManager.CashCarrierContractTypes.Remove( delCarrierContractType );
				}

				// The handler is removed before it is added again, so repeated saves keep at most
				// one subscription instead of stacking one per save.
				InternalServicePlanManager.CashCarrierContractTermTypes.ListChanged -=
					new ListChangedEventHandler( carrier.ContractTypes.ContractTypes.OwnerListBase.OnParentCollectionChanged );
				foreach ( CarrierContractType item in carrier.ContractTypes.ContractTypes )
				{
					// Only non-system types that are not already cached are added, so the cache
					// gets no duplicates.
					if ( item.IsSystem == false )
					{
						if ( InternalServicePlanManager.CashCarrierContractTypes.Contains( item ) == false )
						{
							InternalServicePlanManager.CashCarrierContractTypes.Add( item );
						}
					}
				}
				InternalServicePlanManager.CashCarrierContractTermTypes.ListChanged +=
					new ListChangedEventHandler( carrier.ContractTypes.ContractTypes.OwnerListBase.OnParentCollectionChanged );
			}

			// Unlinks and then relinks the owner list base with the term-types cache, with the
			// change handler detached for the duration.
			InternalServicePlanManager.CashCarrierContractTermTypes.ListChanged -=
				new ListChangedEventHandler( carrier.ContractTypes.ContractTypes.OwnerListBase.OnParentCollectionChanged );
			ListBase.UnsignListBase( InternalServicePlanManager.CashCarrierContractTermTypes,
									 carrier.ContractTypes.ContractTypes.OwnerListBase );
			ListBase.AssignListBase( InternalServicePlanManager.CashCarrierContractTermTypes,
									 carrier.ContractTypes.ContractTypes.OwnerListBase );
			InternalServicePlanManager.CashCarrierContractTermTypes.ListChanged +=
				new ListChangedEventHandler( carrier.ContractTypes.ContractTypes.OwnerListBase.OnParentCollectionChanged );

			#endregion
		}

		/// <summary>
		/// Returns null rather than throwing when the grid is bound to something other than a
		/// DataTable.
		/// </summary>
		private DataTable GetTbl( UltraGrid grid )
		{
			return grid.DataSource as DataTable;
		}

		/// <summary>
		/// Checking: is current Form modified by user or not. 
		/// </summary>
		private bool IsFormModified()
		{
			Carrier carrier = this.CurrentCarrier;
			if ( null ==  carrier )
			{
				// With no carrier there is nothing to compare, so the form counts as unchanged.
				return false;
			}

			// The comparison ignores letter case but not spaces, so "ABC" to "abc" is no change,
			// while a trailing space is a change even though Save trims it.
			if ( this.edCarrierName.Text.ToLower() != carrier.Name.ToLower() )
			{
				return true;
			}

			if ( this.edReferenceNum.Text.ToLower() != carrier.ReferenceNumber.ToLower() )
			{
				return true;
			}

			if ( this.chCarrierStatus.Checked != carrier.IsActive )
			{
				return true;
			}

			// The checks run in a fixed order, and the first difference found ends the method with
			// true.
			if ( true == IsTableModified( GetTbl( this.ContractTypesGrid.GridControl ) ) )
			{
				return true;
			}

			if ( true == IsTableModified( GetTbl( this.ContractTermsGrid.GridControl ) ) )
			{
				return true;
			}

			if ( true == IsTableModified( GetTbl( this.CommissionTypesGrid.GridControl ) ) )
			{
				return true;
			}

			if ( true == IsTableModified( GetTbl( this.DealerCodesGrid.GridControl ) ) )
			{
				return true;
			}

			if ( true == IsValidationTabModified() )
			{
				return true;
			}

			if ( true == IsTableModified( GetTbl( this.ActNoteRulesGrid.GridControl ) ) )
			{
				return true;
			}

			if ( true == IsTableModified( GetTbl( this.ChargebackGrid.GridControl ) ) )
			{
				return true;
			}

			// The three account text boxes are checked through their Modified flags rather than by
			// comparison with the carrier.
			if ( this.txtQBCarrierName.Modified == true )
			{
				return true;
			}

			if ( this.txtCarrierIncomeAccount.Modified == true )
			{
				return true;
			}

			if ( this.txtCarrierDepositAccount.Modified == true )
			{
				return true;
			}

			return false;
		}

		private bool IsFormValid()
		{
			// The data validation page is checked first; on failure its tab is brought to the
			// front so the user sees the warning's source.
			if ( false == ValidateDataValidationPage() )
			{
				this.TabControl.SelectedTab = this.TabControl.Tabs["DataValidation"];
				return false;
			}
			Carrier selCarrier = CurrentCarrier;
			if ( selCarrier != null )
			{
				string oldValue = selCarrier.Name;
				// The trimmed name is put on the carrier so ValidateCarrierName can test it. On
				// failure the name, tree node text and editor are all reset to the old name; on
				// success the new name stays assigned.
				selCarrier.Name = this.edCarrierName.Text.Trim();
				if ( false == ValidateCarrierName( selCarrier ) )
				{
					ShowWarning( string.Format( GetLocalizedString( "warn_AddCarrier" ), selCarrier.Name ), MessageBoxButtons.OK );
					selCarrier.Name = oldValue;
					this.CarriersTree.TreeControl.SelectedNodes[0].Text = oldValue;
					this.edCarrierName.Text = oldValue;
					return false;
				}
			}

			return true;
		}

		private bool IsTableModified( DataTable tbl )
		{
			if ( null == tbl )
			{
				return false;
			}

			// GetChanges returns null when the table holds no added, changed or deleted rows.
			DataTable tblChanges = tbl.GetChanges();
			if ( null == tblChanges )
			{
				return false;
			}

			return tblChanges.Rows.Count != 0;
		}

		private bool ValidateCarrierName( Carrier carrier )
		{
			// A blank or all-space name fails before any lookup is made.
			if ( carrier.Name.Trim().Length == 0 )
				return false;
			// Refreshes the carriers field with the full list from ServicePlanManager on every
			// call.
			carriers = ServicePlanManager.Instance.GetCarriers();
			foreach ( Carrier cc in carriers )
			{
				// Names are matched without regard to case, and the carrier's own identity is
				// excluded. With "Alpha" stored as id 1, renaming id 2 to "alpha" fails, while
				// renaming id 1 to "ALPHA" passes.
				if ( cc.Name.ToLower() == carrier.Name.ToLower() &&
					cc.Identity != carrier.Identity )
				{
					return false;
				}
			}
			return true;
		}

		private bool ValidateMarketName( CarrierMarket market )
		{
			// The first root's children are markets themselves.
			foreach ( UltraTreeNode node in this.MarketsTree.TreeControl.Nodes[0].Nodes )
			{
				CarrierMarket nodeMarket = node.Tag as CarrierMarket;
				if ( nodeMarket != null )
				{
					// A market clashes with another of the same name in any letter case that has a
					// different identity.
					if ( nodeMarket.Name.ToLower() == market.Name.ToLower() && nodeMarket.Identity != market.Identity )
					{
						return false;
					}
				}
			}

			// When there are exactly two roots, the second root's children are regions and their
			// children are markets, one level deeper.
			if ( ( MarketsTree.TreeControl.Nodes.Count == 2 ))
			{
				foreach ( UltraTreeNode region in this.MarketsTree.TreeControl.Nodes[1].Nodes )
				{
					foreach ( UltraTreeNode node in region.Nodes )
					{
						CarrierMarket nodeMarket = node.Tag as CarrierMarket;
						if ( nodeMarket != null )
						{
							if ( nodeMarket.Name.ToLower() == market.Name.ToLower() && nodeMarket.Identity != market.Identity )
							{
								return false;
							}
						}
					}
				}
			}

			return true;
		}

		private bool ValidateDataValidationPage()
		{
			// ESN and SIM lengths are capped at 30 and have their format text checked. Phone and
			// PIN code are capped at 10 and have no format text.
			if ( false == ValidateGroup( this.txtEsnMinLength, this.txtEsnMaxLength, this.txtEsnFormat, 30 ) )
			{
				return false;
			}

			if ( false == ValidateGroup( this.txtSimMinLength, this.txtSimMaxLength, this.txtSimFormat, 30 ) )
			{
				return false;
			}

			// Phone max lenght is 10 digits.
			if ( false == ValidateGroup( this.txtPhoneMinLength, this.txtPhoneMaxLength, null, 10 ) )
			{
				return false;
			}

			// Pin code max lenght is 10 digits.
			if ( false == ValidateGroup( this.txtPinCodeMinLength, this.txtPinCodeMaxLength, null, 10 ) )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Validate specific group.
		/// </summary>
		/// <param name="maskEditor">Null if this parameter not need.</param>
		private bool ValidateGroup( Infragistics.Win.UltraWinEditors.UltraNumericEditor minEditor,
									Infragistics.Win.UltraWinEditors.UltraNumericEditor maxEditor,
									Infragistics.Win.UltraWinEditors.UltraTextEditor maskEditor,
									int maxLenght )
		{
			// A value of -1 marks an editor that is empty or holds DBNull.
			int minValue = -1;
			int maxValue = -1;

			if ( minEditor.Value != null && minEditor.Value != DBNull.Value )
			{
				minValue = (int)minEditor.Value;
			}

			if ( maxEditor.Value != null && maxEditor.Value != DBNull.Value )
			{
				maxValue = (int)maxEditor.Value;
			}

			// The order is enforced only when both values are above zero, so 0 counts as unset
			// here. For example, min 12 with max 8 gives a warning.
			if ( ( minValue > 0 ) && ( maxValue > 0 ) && ( minValue > maxValue ) )
			{
				ShowWarning( ResManager.GetString( ResourceMessage.dcewrf_max_min_cannot_compare ), MessageBoxButtons.OK );
				return false;
			}

			// An unset min becomes 0 and an unset max becomes the group cap. With no ESN max, a
			// 35-character format exceeds the cap of 30 and is rejected.
			if ( minValue < 0 )
				minValue = 0;
			if ( maxValue < 0 )
				maxValue = maxLenght;

			if ( null == maskEditor )
			{
				return true;
			}

			// An empty format text always passes the minimum check, whatever the minimum is.
			if ( maskEditor.Text.Length < minValue && maskEditor.Text.Length > 0 )
			{
				ShowWarning( ResManager.GetString( ResourceMessage.dcewrf_format_less_than_minvalue ), MessageBoxButtons.OK );
				return false;
			}

			if ( maskEditor.Text.Length > maxValue )
			{
				ShowWarning( ResManager.GetString( ResourceMessage.dcewrf_format_greater_than_maxvalue ), MessageBoxButtons.OK );
				return false;
			}

			// The length checks run before the character check, so a format with a bad character
			// but a wrong length reports the length.
			if ( !ValidateFormatCharacter( maskEditor.Text ) )
			{
				ShowWarning( ResManager.GetString( ResourceMessage.dcewrf_incorrect_mask_symbol ), MessageBoxButtons.OK );
				return false;
			}

			return true;
		}

		private bool ValidateFormatCharacter( string text )
		{
			// Accepts letters and digits (including non-Latin ones, by char.IsLetterOrDigit) plus
			// . _ - # and ?. An empty string passes.
			for ( int i = 0; i < text.Length; i++ )
			{
				char c = text[i];
				if ( !( char.IsLetterOrDigit( c ) ||
					'.' == c ||
					'_' == c ||
					'-' == c ||
					'#' == c ||
					'?' == c ) )
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Handle the spin button click events for editor.
		/// </summary>
		private void DataValidationSpinButtonClick( object sender, Infragistics.Win.UltraWinEditors.SpinButtonClickEventArgs e )
		{
			UltraNumericEditor edit = sender as UltraNumericEditor;

			// An empty editor is first set to 0 and then stepped from there, so spinning down on
			// empty tries -1 and is refused.
			if ( null == edit.Value || DBNull.Value == edit.Value )
			{
				edit.Value = 0;
			}
			int curValue = (int)edit.Value;

			if ( e.ButtonType == Infragistics.Win.UltraWinEditors.SpinButtonItem.PreviousItem ) // Spin Up
			{
				// The value is written only if the check passes. Spinning up from 30 on an ESN
				// editor tries 31, shows a warning and leaves the text at 30.
				if ( CheckDataValidationEditValue( ++curValue, edit ) )
				{
					edit.Text = curValue.ToString();
				}
			}
			if ( e.ButtonType == Infragistics.Win.UltraWinEditors.SpinButtonItem.NextItem ) // Spin Down
			{
				if ( CheckDataValidationEditValue( --curValue, edit ) )
				{
					edit.Text = curValue.ToString();
				}
			}
		}

		/// <summary>
		/// Fires when the ultra numeric editor lost focus and value typed by user.
		/// </summary>
		private void DataValidationValidateEdit( object sender, CancelEventArgs e )
		{
			UltraNumericEditor edit = sender as UltraNumericEditor;

			// An empty editor is accepted; ValidateGroup treats it as unset.
			if ( null == edit.Value || DBNull.Value == edit.Value )
			{
				return;
			}

			// Setting Cancel rejects the typed value whenever CheckDataValidationEditValue refuses
			// it.
			e.Cancel = !CheckDataValidationEditValue( (int)edit.Value, edit );
		}

		/// <summary>
		/// Check edit value is satisfied condition or not.
		/// </summary>
		/// <returns>Return true if OK, false otherwise.</returns>
		private bool CheckDataValidationEditValue( int editValue, UltraNumericEditor edit )
		{
			// The limit is picked by the editor's name prefix: ESN and SIM allow 0 to 30, phone
			// and PIN code allow 0 to 10. Negative values are refused without a message, and a
			// name with none of these prefixes always passes.
			if ( edit.Name.StartsWith( "txtEsn" ) )
			{
				// Check ESN validation settings.
				if ( editValue < 0 )
				{
					return false;
				}

				if ( editValue > 30 )
				{
					ShowWarning( string.Format( GetLocalizedString( "warn_ValueGreater" ), 30 ), MessageBoxButtons.OK );
					return false;
				}
			}

			if ( edit.Name.StartsWith( "txtSim" ) )
			{
				// Check SIM validation settings.
				if ( editValue < 0 )
				{
					return false;
				}

				if ( editValue > 30 )
				{
					ShowWarning( string.Format( GetLocalizedString( "warn_ValueGreater" ), 30 ), MessageBoxButtons.OK );
					return false;
				}
			}

			if ( edit.Name.StartsWith( "txtPhone" ) )
			{
				// Check phone validation settings.
				if ( editValue < 0 )
				{
					return false;
				}

				if ( editValue > 10 )
				{
					// The phone and PIN code message is a fixed English string, not a localized
					// resource like the ESN and SIM one.
					ShowWarning( string.Format( "Value is greater than {0}", 10 ), MessageBoxButtons.OK );
					return false;
				}
			}

			if ( edit.Name.StartsWith( "txtPinCode" ) )
			{
				// Check pin code validation settings.
				if ( editValue < 0 )
				{
					return false;
				}

				if ( editValue > 10 )
				{
					ShowWarning( string.Format( "Value is greater than {0}", 10 ), MessageBoxButtons.OK );
					return false;
				}
			}

			return true;
		}

		#endregion

		#region 	Markets

		private void MarketsTree_OnNodeAdd( object sender, NodeEventArgs e )
		{
			// The added node carries a market store, and its parent node carries the market that
			// the store is moved to.
			CarrierMarketStore marketStore = e.TreeNode.Tag as CarrierMarketStore;
			CarrierMarket market = e.TreeNode.Parent.Tag as CarrierMarket;
			ServicePlanManager.Instance.ChangeMarketStore( new CarrierMarketStore[] { marketStore }, market );
		}

		/// <summary>
		/// Delete select market from Market tree.
		/// </summary>
		public void DeleteMarket()
		{
			// The confirmation is asked before the selection is checked, so an empty selection
			// returns silently after OK.
			if ( ShowWarning( GetLocalizedString( "warn_Sure2DelMarket" ), MessageBoxButtons.OKCancel ) == DialogResult.OK )
			{
				CarrierMarket[] markets = new CarrierMarket[] { null };
				CarrierMarket marketToDelete = GetCurrentMarket();
				if ( null == marketToDelete )
				{
					return;
				}

				markets[0] = marketToDelete;
				// A market with any store, active or inactive, is kept and a warning names it.
				if ( CanDeleteMarket( marketToDelete ) )
				{
					ServicePlanManager.Instance.CarrierMarketRemove( markets );
					this.MarketsTree.TreeControl.BeginUpdate();
					// The selected node is removed and the first root is selected, and then the
					// whole tree is reloaded for the current carrier.
					this.MarketsTree.TreeControl.SelectedNodes[0].Remove();
					this.MarketsTree.TreeControl.Nodes[0].Selected = true;
					this.MarketsTree.TreeControl.EndUpdate();
					Carrier c = this.CurrentCarrier;
					this.LoadMarketsTree( c.Identity );
				}
				else
				{
					ShowWarning( string.Format( GetLocalizedString( "warn_cantDelAssMarket" ), marketToDelete.Name ), MessageBoxButtons.OK );
				}
			}
		}

		public bool CanDeleteMarket( CarrierMarket market )
		{
			if ( market.MarketStores.Count > 0 )
			{
				return false;
			}
			if ( ServicePlanManager.Instance.GetMarketStoreInactive( market ).Length > 0 )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Initialize CarrierNewItemForm as configured market form.
		/// </summary>
		/// <param name="form">CarrierNewItemForm object.</param>
		private void PrepareMarketDialogForm( CarrierNewItemForm form )
		{
			form.ultraLabel1.Text = GetLocalizedString( "lb_MarketName" );
			form.ultraLabel2.Text = GetLocalizedString( "lb_RefNumber" );

			if ( AdminMode == false )
			{
				form.ultraLabel2.Visible = false;
				form.edit2.Visible = false;
			}
		}

		/// <summary>
		/// Create new market.
		/// </summary>
		public void CreateNewMarket()
		{
			Carrier carrier = this.CurrentCarrier;
			// MarketManagedByDealer decides both how the dialog is set up and, after OK, whether
			// the name is typed or picked.
			bool enable = carrier.MarketManagedByDealer;
			// When _regions is null the dialog receives a null list; otherwise it gets every
			// region's markets sorted by name.
			var marketsList =
				_regions?.SelectMany( region => region.RegionMarkets )
					.OrderBy( market => market.MarketName );
			CarrierNewItemForm form = new CarrierNewItemForm( enable, marketsList );

			PrepareMarketDialogForm( form );
			form.Text = GetLocalizedString( "frmT_CreateNewMarket" );
			DialogResult result = form.ShowDialog( this );

			if ( result == DialogResult.OK )
			{
				CarrierMarket marketToCreate = new CarrierMarket( carrier );

				if ( carrier.MarketManagedByDealer )
				{
					marketToCreate.Name = form.edit1.Text.Trim();
					marketToCreate.ReferenceNumber = form.edit2.Text.Trim();
					marketToCreate.IsActive = true;
				}
				else
				{
					// QuavonixId is taken only when the picked item is a MarketItemDto, otherwise it
					// stays null.
					var market = form.dropDownMarketsList.SelectedItem as global::Service.Facade.Interfaces.Business.Entities.MasterData.MarketItemDto;
					// A non-dealer market takes its name from the picked item's ToString.
					marketToCreate.Name = form.dropDownMarketsList.SelectedItem.ToString();
					marketToCreate.ReferenceNumber = form.edit2.Text.Trim();
					marketToCreate.IsActive = true;
					marketToCreate.QuavonixId = market?.MarketId;
				}

				// The name is checked against the markets already in the tree before the market is
				// created.
				if ( true == ValidateMarketName( marketToCreate ) )
				{
					ServicePlanManager.Instance.CarrierMarketCreateNew( marketToCreate );
					LoadMarketsTree( carrier.Identity );

					this.MarketsTree.TreeControl.BeginUpdate();

					UltraTreeNode marketNode = CreateMarketNode( marketToCreate );

					// An extra node for the new market is added under the first root only for
					// dealer-managed markets.
					if ( carrier.MarketManagedByDealer )
					{
						this.MarketsTree.TreeControl.Nodes[0].Nodes.Add( marketNode );
					}

					this.MarketsTree.TreeControl.EndUpdate();
					this.MarketsTree.TreeControl.ExpandAll();
				}
				else
				{
					ShowWarning( GetLocalizedString( "warn_InvalidMarketName" ), MessageBoxButtons.OK );
				}
			}
		}

		/// <summary>
		/// Modify selected market.
		/// </summary>
		public void ModifyMarket()
		{
			Carrier carrier = this.CurrentCarrier;

			// The dialog is built and prepared before the selection check, so with no market
			// selected it is simply dropped.
			CarrierNewItemForm form = new CarrierNewItemForm();

			PrepareMarketDialogForm( form );
			form.Text = GetLocalizedString( "frmT_ModifyMarket" );

			CarrierMarket selectedMarket = GetCurrentMarket();
			if ( null == selectedMarket )
			{
				return;
			}

			form.edit1.Text = selectedMarket.Name;
			form.edit2.Text = selectedMarket.ReferenceNumber;

			DialogResult result = form.ShowDialog( this );

			if ( result == DialogResult.OK )
			{
				// The candidate keeps the selected market's identity and QuavonixId, so
				// ValidateMarketName does not flag the market as a clash with itself.
				CarrierMarket marketToModify = new CarrierMarket( selectedMarket.OwnerCarrier, selectedMarket.Identity,
					form.edit1.Text.Trim(), true, selectedMarket.QuavonixId )
				{
					ReferenceNumber = form.edit2.Text.Trim()
				};

				if ( true == ValidateMarketName( marketToModify ) )
				{
					// The stored market is changed by passing the original object with the new
					// name and reference number; only the node text is refreshed afterwards.
					ServicePlanManager.Instance.CarrierMarketModify( selectedMarket, marketToModify.Name, marketToModify.ReferenceNumber );

					this.MarketsTree.TreeControl.BeginUpdate();
					this.MarketsTree.TreeControl.SelectedNodes[0].Text = GetMarketNodeText( marketToModify.Name, marketToModify.ReferenceNumber ); ;
					this.MarketsTree.TreeControl.EndUpdate();
				}
				else
				{
					ShowWarning( GetLocalizedString( "warn_InvalidMarketName" ), MessageBoxButtons.OK );
				}
			}
		}

		#endregion

	}
}
