/*
 * Searches activation commissions for the chosen filters, then matches each line of the imported
 * statement in _data against the commission grid rows, using the fields the selected
 * reconciliation template enables. Each matched row is coloured by how its payment compares with
 * the expected commission. getActivationCommissions fills dataset.vw_acActivationCommissions, and
 * LoadCommissions then runs matching, the state counts and the unmatched cleanup in that order.
 * Row BackColor is shared state: the filter buttons, the counts, IsMatchedRow and the permanent
 * save all read the colour that matching set. The permanent save tracks the DataSet it saved and a
 * key per payment, so a repeated or retried save skips amounts already sent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP;
using MelreVex.Wireless.Contracts.CommissionTools;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Business2.CommissionTools;

namespace WirelessClient.Manage.Commissions
{
	/// <summary>
	/// Summary description for CommissionReconciliation.
	/// </summary>
	public partial class CommissionReconciliation : WirelessBaseForm
	{
        /// <summary>
        /// Nothing happens, and no message is shown, unless the permission manager returns at least
        /// one allowed store for this item signature. Otherwise the filter combos become a
        /// GetCommissionInputMsg, the search result replaces the view table, and LoadCommissions
        /// runs the matching.
        /// </summary>
        public void getActivationCommissions()
        {
            if (applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(new wscommon.UserAccessControl.ItemSignature("M014A005"), false).Length > 0)
            {
                // The active row and the selection are dropped before the bound table is cleared
                // and refilled below.
                if (_ugCommissions.ActiveRow != null)
                    _ugCommissions.ActiveRow.Activated = false;

                foreach (UltraGridRow row in _ugCommissions.Selected.Rows)
                    row.Selected = false;

                GetCommissionInputMsg getCommissionInputMsg = new GetCommissionInputMsg();

                // Each Specified flag tells the search whether to use its value. A value is set
                // only when its flag is true, so an "all" choice in a combo leaves that field
                // unset.
                getCommissionInputMsg.StoreIDSpecified = IsStoreSelected;

                if (getCommissionInputMsg.StoreIDSpecified)
                    getCommissionInputMsg.StoreID = ApplicationClient.GetCurrentStoreIdentityByStoreID(SelectedStore.Identity);

                getCommissionInputMsg.CarrierIDSpecified = IsCarrierSelect;

                if (getCommissionInputMsg.CarrierIDSpecified)
                    getCommissionInputMsg.CarrierID = SelectedCarrier.Identity;

                getCommissionInputMsg.ContractItemIDSpecified = IsCommissionItemSelected;

                if (getCommissionInputMsg.ContractItemIDSpecified)
                    getCommissionInputMsg.ContractItemID = SelectedCommissionItem.ID;

                // Contract type and commission type are never sent as criteria from this screen.
                getCommissionInputMsg.ContractTypeIDSpecified = false;
                getCommissionInputMsg.CommissionTypeIDSpecified = false;
                getCommissionInputMsg.DealerCodeIDSpecified = IsCarrierDealerCodeSelected;

                if (getCommissionInputMsg.DealerCodeIDSpecified)
                    getCommissionInputMsg.DealerCodeID = SelectedCarrierDealerCode.Identity;

                // A date box without a value leaves that end of the date range open.
                getCommissionInputMsg.DateFromSpecified = txtDateFrom.Value != null;
                
                if (getCommissionInputMsg.DateFromSpecified)
                    getCommissionInputMsg.DateFrom = txtDateFrom.DateTime;
                
                getCommissionInputMsg.DateToSpecified = txtDateTo.Value != null;

                if (getCommissionInputMsg.DateToSpecified)
                    getCommissionInputMsg.DateTo = txtDateTo.DateTime;

                // With no status chosen, CommissionReceived keeps the message default. A chosen
                // status becomes 1 or 2 through ReceivingStatusFilter.
                if(IsCommissionReceivingStatusSelected)
                	{
                		getCommissionInputMsg.CommissionReceived = SelectedCommissionReceivingStatus.Identity;
                	}

                // The zero-amount checkbox is sent as an integer, 1 or 0.
                getCommissionInputMsg.ShowZero = chk_ShowZero.Checked ? 1 : 0;

                // The view table is cleared first, so the merge replaces the previous search
                // instead of adding to it.
                dataset.vw_acActivationCommissions.Clear();

                using (DataSet commissionData = ServicePlanManager.Instance.SearchCommissions(getCommissionInputMsg))
                {
                    // The first returned table is renamed so that Merge puts its rows into the
                    // typed vw_acActivationCommissions table instead of adding a separate table to
                    // the dataset.
                    commissionData.Tables[0].TableName = "vw_acActivationCommissions";
                    dataset.Merge(commissionData);
                }

                LoadCommissions();
            }
        }
		
		#region EventMatchingFinished
		// Declare the event.
		private event EventHandler MatchingFinished;
		#endregion
		/// <summary>
		/// MatchingFinished is raised once on both paths and then set to null. Subscribers are
		/// therefore one-shot, and a handler must be attached again before each load, because the
		/// event is invoked without a null check.
		/// </summary>
		private void LoadCommissions()
		{
			// The filtered count is reset to the total, since a fresh load has no column filter
			// applied yet.
			_iMatchCount = dataset.vw_acActivationCommissions.Rows.Count;
			_iFilterMatchCount = _iMatchCount;
			if (_iMatchCount == 0)
			{
				System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.NoRecordsFound), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				MatchingFinished(this, new EventArgs());
				MatchingFinished = null;
				return;
			}
			else
			{
				// At this point the unmatched label still shows the previous run's count;
				// getUnMatchCommission refreshes it after matching.
				UpdateGridInfo();
				// The received status and the payments are copied into the old* cells before
				// matching adds statement amounts to CommissionPayments.
				foreach (UltraGridRow row in _ugCommissions.Rows)
				{
					row.Cells["oldReceivedStatus"].Value = row.Cells["CommissionReceived"].Value.ToString();
					row.Cells["oldCommissionPayment"].Value = row.Cells["CommissionPayments"].Value.ToString();
				}
				// The order matters. Matching colours the rows, GetDataCount counts those colours,
				// and only then are the matched statement lines deleted from _data.
				getMatchCommission();
				GetDataCount();
				getUnMatchCommission();
				
			}
			// The event is cleared after firing, so each subscription serves a single load.
			MatchingFinished(this, new EventArgs());
			MatchingFinished = null;
		}


		/// <summary>
		/// Compares every statement row with every grid row in a nested loop. For each pair it
		/// counts how many template-enabled fields agree, and the pair matches when that count
		/// equals MinTrue. Template field values are 1-based statement column numbers held as text,
		/// so "3" reads drarow[2]. A statement line that matches a second grid row is turned into a
		/// "Multiple Line" and its first match is undone.
		/// </summary>
		public void getMatchCommission()
		{
			#region  Cleaning all columns for reload
			// Clears every template commission cell before a reload. The column is "xl" plus the
			// commission name; for the Other type the template identity is appended, so several
			// Other columns stay distinct. Any exception here is swallowed, so a missing column
			// silently stops the clearing.
			try
			{
				foreach (ReconciliationTemplateCommissionType commission in SelectedTemplate.CommissionTypesSettings)
				{
					string commissionName = string.Empty;

					if (commission.Commission.Identity == CommissionTypeDictionary.Other.Identity)
						commissionName = string.Format("xl{0}{1}", commission.Commission.Name, commission.Identity);
					else
						commissionName = string.Format("xl{0}", commission.Commission.Name);

					foreach (UltraGridRow row in _ugCommissions.Rows)
					{
						row.Cells[commissionName].Value = string.Empty;
					}
				}
			}
			catch
			{
			}
			#endregion

			try
			{
				//Comparing Fields
				int MinTrue=0;
				bool ck_RecordType=false;
				bool ck_AccountName=false;
				bool ck_PhoneNumber=false;
				bool ck_ESN=false;
				bool ck_SIM=false;
				bool ck_ReferenceID=false;
				
				string txtRecordType=string.Empty;
				string txtAccountName=string.Empty;
				string txtPhoneNumber=string.Empty;
				string txtESN=string.Empty;
				string txtSIM=string.Empty;
				string txtReferenceID=string.Empty;
				string txtNote=string.Empty;
				
				// Each Is* flag switches a comparison on. Its text is the statement column number,
				// which is later converted with Convert.ToInt32 and reduced by one.
				ck_RecordType = SelectedTemplate.IsRecordType;
				txtRecordType = SelectedTemplate.RecordType;

				ck_AccountName=SelectedTemplate.IsAccountName;
				txtAccountName = SelectedTemplate.AccountName;

				ck_PhoneNumber=SelectedTemplate.IsPhoneNumber;
				txtPhoneNumber = SelectedTemplate.PhoneNumber;

				ck_ESN=SelectedTemplate.IsESN;
				txtESN = SelectedTemplate.ESN;

				ck_SIM=SelectedTemplate.IsSIM;
				txtSIM = SelectedTemplate.SIM;

				ck_ReferenceID=SelectedTemplate.IsReferenceID;
				txtReferenceID = SelectedTemplate.ReferenceID;

				txtNote = SelectedTemplate.Note;
				#region  Count True Checkbox count
				// MinTrue is the number of field agreements a pair needs in order to count as a
				// match.
				if(ck_RecordType)MinTrue++;
				if(ck_AccountName)MinTrue++;
				if(ck_PhoneNumber)MinTrue++;
				if(ck_ESN)MinTrue++;
				if(ck_SIM)MinTrue++;
				if(ck_ReferenceID)MinTrue++;
				#endregion
				
				// When SIM and ESN name the same statement column, they count as one field: the
				// ESN block tries ESN and then SIM, and the SIM block is skipped. Example:
				// RecordType, ESN and SIM all enabled, with ESN and SIM both "4", gives MinTrue 3
				// and then 2.
				if((txtSIM == txtESN)&(ck_SIM&ck_ESN))
					MinTrue--;

				//Adding Fields
				if (_data.Tables[0].Columns["IsMatched"] == null)
				{
					// These untyped columns carry the match state across the grid loop. IsMatched
					// holds "1" for matched. UnmachedType holds "Multiple Line" or "Not found".
					// MatchedId holds the ReferenceID of the grid row the line took.
					_data.Tables[0].Columns.Add("IsMatched");
				}
				if (_data.Tables[0].Columns["UnmachedType"] == null)
				{
					_data.Tables[0].Columns.Add("UnmachedType");
				}
				
				if (_data.Tables[0].Columns["MatchedId"] == null)
				{
					_data.Tables[0].Columns.Add("MatchedId");
				}
				
				// Counts the agreements for the current statement-line and grid-row pair; it is
				// reset after every inner pass.
				int match_true =0;
				foreach ( DataRow drarow in _data.Tables[0].Rows)
				{
					foreach (UltraGridRow row in _ugCommissions.Rows)
					{
						#region  Match Record Type
						// The statement text is looked up in the template's CommissionsSettings,
						// case-insensitively. Checked items compare their description and
						// unchecked items compare their commission item name, and the first hit
						// wins. The field agrees when the grid's numeric RecordType equals that
						// item's ID.
						if(ck_RecordType && txtRecordType!="")
						{
							string s_import_type = drarow[Convert.ToInt32(txtRecordType) -1].ToString().ToLower();
							string s_ugrecord_type = row.Cells["RecordType"].Value.ToString().ToLower(); ;
							ReconciliationTemplateCommissionItem template = null ;


							foreach (ReconciliationTemplateCommissionItem commissionItem in SelectedTemplate.CommissionsSettings)
							{
								if (commissionItem.IsCheck && s_import_type == commissionItem.Description.ToLower())
								{
									template = commissionItem;
									break;
								}
								if (!commissionItem.IsCheck && s_import_type == commissionItem.CommissionItem.Name.ToLower())
								{
									template = commissionItem;
									break;
								}
							}
							
							// An empty grid record type is rejected before Convert.ToInt32 could
							// see it.
							if (template != null &&
								s_ugrecord_type != null && s_ugrecord_type.Trim() != string.Empty &&
								template.CommissionItem.ID == Convert.ToInt32(s_ugrecord_type))
							{
								match_true++;
							}
						}
 						#endregion						
						#region  Match Account Name
						// Commas become spaces, and a middle initial is removed. For "John E. Doe"
						// the first space is at 4, the last space at 7 and the last period at 6.
						// Then j-i is 3 and j-k is 1, so Remove(4,3) yields "John Doe".
						if(ck_AccountName&&txtAccountName!="")
						{
							int i = drarow[Convert.ToInt32(txtAccountName) -1].ToString().Replace(",", " ").IndexOf(' ');
							int j = drarow[Convert.ToInt32(txtAccountName) -1].ToString().Replace(",", " ").LastIndexOf(' ');
							int k = drarow[Convert.ToInt32(txtAccountName) -1].ToString().Replace(",", " ").LastIndexOf('.');

							string importedName = "";
							if (j - i == 3 && j - k == 1) // imported name is a what in the form of:     John E. Doe
								importedName = drarow[Convert.ToInt32(txtAccountName) -1].ToString().Replace(",", " ").Remove(i, 3);
							else
								importedName = drarow[Convert.ToInt32(txtAccountName) -1].ToString().Replace(",", " ");


							i = -1;
							j = -1;
							k = -1;
							
							// The grid name gets the same initial removal and is lowercased here.
							// The imported name is lowercased only inside the comparisons below.
							i = row.Cells["CustomerName"].Value.ToString().Replace(",", " ").IndexOf(' ');
							j = row.Cells["CustomerName"].Value.ToString().Replace(",", " ").LastIndexOf(' ');
							k = row.Cells["CustomerName"].Value.ToString().Replace(",", " ").LastIndexOf('.');

							string CustomerName = "";
							if (j - i == 3 && j - k == 1) // CustomerName in db is a what in the form of:     John E. Doe
								CustomerName = row.Cells["CustomerName"].Value.ToString().Replace(",", " ").ToLower().Remove(i, 3);
							else
								CustomerName = row.Cells["CustomerName"].Value.ToString().Replace(",", " ").ToLower();
							
							// Two words agree in either order, so "Doe John" equals "john doe".
							// Three or more parts need exact lowercase equality, and one word is
							// compared directly. An empty customer name never agrees. "Doe, John"
							// becomes "Doe  John", with two spaces, which splits into three parts
							// and so takes the exact comparison.
							string[] txtName = importedName.Split(' ');
							if (txtName.Length == 2) // comparison for names consisting of : John[space]Smith
							{
								if ((txtName[0].ToString() + " " + txtName[1].ToString()).ToLower() == CustomerName && CustomerName != "")
								{
									match_true++;
								}
								else if ((txtName[1].ToString() + " " + txtName[0].ToString()).ToLower() == CustomerName && CustomerName != "")
								{
									match_true++;
								}
							}
							else if (txtName.Length > 2)
							{
								if ((importedName.ToLower() == CustomerName) && (CustomerName != ""))
								{
									match_true++;
								}
							}
							else if (txtName[0].ToString().Replace(",", " ").ToLower() == CustomerName && CustomerName != "")
							{
								match_true++;
							}
						}


						#endregion
						#region  Match Phone Number
						// Parentheses, hyphens and spaces are stripped from both numbers, so
						// "(555) 123-4567" and "555-123-4567" both compare as "5551234567". An
						// empty grid phone number is skipped.
						if(ck_PhoneNumber&&txtPhoneNumber!="" && row.Cells["CellPhoneNumber"].Value.ToString()!="")
						{
							if((drarow[Convert.ToInt32(txtPhoneNumber) -1].ToString().Replace(")", "").Replace("(", "").Replace("-", "").Replace(" ", "") == row.Cells["CellPhoneNumber"].Value.ToString().Replace(")", "").Replace("(", "").Replace("-", "").Replace(" ", "")) && row.Cells["CellPhoneNumber"].Value.ToString()!="")
								match_true++;
						}



						#endregion
						#region  Match ESN
						// ESN is compared case-insensitively. When SIM shares the ESN column, a
						// failed ESN comparison falls back to comparing that same column with the
						// grid's SIM, so either one supplies the single agreement.
						if(ck_ESN&&txtESN!="")
						{
							if(drarow[Convert.ToInt32(txtESN) -1].ToString().ToLower() == (row.Cells["ESN"].Value.ToString().ToLower())&&row.Cells["ESN"].Value.ToString()!="")
								match_true++;
							else if(ck_SIM && txtSIM != "" && txtSIM == txtESN &&
								drarow[Convert.ToInt32(txtSIM) -1].ToString().ToLower() == (row.Cells["SIM"].Value.ToString().ToLower())&&row.Cells["SIM"].Value.ToString()!="")
								match_true++;
						}
						#endregion
						#region  Match SIM
						// SIM counts on its own only when it has its own column, or when ESN is
						// off. Both values are trimmed and compared case-insensitively.
						if((ck_SIM && txtSIM != "" && txtSIM != txtESN && ck_ESN) || (ck_SIM && txtSIM != "" && !ck_ESN))
						{
							if(drarow[Convert.ToInt32(txtSIM) -1].ToString().ToLower().Trim() == (row.Cells["SIM"].Value.ToString().ToLower().Trim())&&row.Cells["SIM"].Value.ToString().Trim()!=string.Empty)
								match_true++;
						}
						#endregion

						#region  Match ReferenceID
						// The statement's ReferenceID column is compared with the grid's RatePlan
						// cell, trimmed and case-sensitive.
						if(ck_ReferenceID && txtReferenceID != string.Empty && drarow[Convert.ToInt32(txtReferenceID) -1].ToString().Trim() == (row.Cells["RatePlan"].Value.ToString().Trim()))
							match_true++;
						#endregion

						// A line already marked "Multiple Line" is never matched again, so every
						// later grid row falls through to the else branch for it.
						if(match_true== MinTrue && drarow["UnmachedType"].ToString()!= "Multiple Line")
						{
							#region  Match To True
							// This line has already matched an earlier grid row, so it becomes an
							// unmatched "Multiple Line". The grid row it took, found by
							// ReferenceID equal to MatchedId, is coloured unmatched, its statement
							// amounts are taken back out of CommissionPayments, and its xl cells
							// are blanked. The current row receives nothing.
							if(drarow["IsMatched"].ToString() == "1")
							{
								//going for Dclare duplicate Record found later on
								drarow["IsMatched"] = 0;
								drarow["UnmachedType"] = "Multiple Line";
								int i = 0;
								foreach (UltraGridRow row1 in _ugCommissions.Rows)
								{
									// Writes the loop index to trace listeners only; it has no
									// effect on the match.
									Trace.WriteLine(i);
									i++;
									if(row1.Cells["ReferenceID"].Value.ToString() == drarow["MatchedId"].ToString())
									{
										//check if the marked duplicate currently record is blank to row import color as a unmatched line
										row1.Appearance.BackColor = UG_COLOR_ROW_UNMATCHED;

										// The amounts this row took from the statement are
										// subtracted from CommissionPayments before the template
										// commission cells are reset to zero.
										decimal lDecCommision = CommissionReconciliationHelper.GetCommissionsTotalFromOriginal(SelectedTemplate, row1);
										row1.Cells["CommissionPayments"].Value = Convert.ToDecimal(row1.Cells["CommissionPayments"].Value) - lDecCommision;
										row1.Cells["CommissionReceived"].Value = "";
										row1.Cells["xlRecordType"].Value = "";
										row1.Cells["xlCustomerName"].Value = "";
										row1.Cells["xlPhoneNumber"].Value = "";
										row1.Cells["xlESN"].Value = "";
										row1.Cells["xlSIM"].Value = "";
										row1.Cells["xlReferenceId"].Value = "";

										CommissionReconciliationHelper.ResetCommissionsInOriginalToZero(SelectedTemplate, row1);

										row1.Cells["xlNote"].Value = "";
									}
								}
							}
							else
							{
					
								// MatchedId keeps the grid row's ReferenceID, so a later duplicate
								// can find this row and undo it. The new payment is the statement
								// total for the template columns plus the row's existing payment,
								// with an empty payment read as 0. Example: existing "" and
								// statement 25 give 25.
								drarow["IsMatched"] = "1";
								drarow["MatchedId"] = row.Cells["ReferenceID"].Value;
								
								double iPayment = 0;//Avoiding Possible Null Exception
								
								iPayment = (double)CommissionReconciliationHelper.GetCommissionsTotal(SelectedTemplate, drarow);
								
								if(row.Cells["CommissionPayments"].Value.ToString()=="")
									row.Cells["CommissionPayments"].Value = 0;
								iPayment = iPayment + Convert.ToDouble(row.Cells["CommissionPayments"].Value);
								row.Cells["CommissionPayments"].Value = iPayment.ToString();
					
								// The colour comes from the payment compared with
								// ExpectedCommissions. Zero means not received, equal means full,
								// more means over, a positive amount below expected means partial,
								// and a negative amount means chargeback. Example: expected 50 and
								// payment 30 give partially received.
								if(iPayment==0)
								{
									row.Appearance.BackColor = UG_COLOR_NOT_RECEIVED;
								}
								else if(Convert.ToDouble(row.Cells["ExpectedCommissions"].Value) == iPayment && iPayment != 0)
								{
									row.Appearance.BackColor = UG_COLOR_ROW_RECEVEDINFULL;
								}
								else if(Convert.ToDouble(row.Cells["ExpectedCommissions"].Value) < iPayment &&  iPayment > 0)
								{
									row.Appearance.BackColor = UG_COLOR_ROW_OVERRECEVED;
								}
								else if(Convert.ToDouble(row.Cells["ExpectedCommissions"].Value) > iPayment && iPayment > 0)
								{
									row.Appearance.BackColor = UG_COLOR_ROW_PARTIALLY_RECEIVED;
								}
								else if(iPayment < 0)
								{
									row.Appearance.BackColor =  UG_COLOR_ROW_RECEIVED_CHARGEBACK;
								}
								else
								{
									row.Appearance.BackColor = UG_COLOR_ROW_UNMATCHED;
								}
				

				
								// The row is marked "Received" when the template's received rule
								// accepts the payment. The not-received check runs afterwards on
								// the statement's Commission-type amount alone, and when it fires
								// it blanks the status again, so it takes precedence.
								if(getReceivedCommission(Convert.ToDouble(row.Cells["ExpectedCommissions"].Value), iPayment))
								{
									row.Cells["CommissionReceived"].Value = "Received";
								}

								if(getNotReceivedCommission((double)CommissionReconciliationHelper.GetSingleCommission(-1,CommissionTypeDictionary.Commission, SelectedTemplate, drarow)))
								{
									row.Cells["CommissionReceived"].Value = "";
								}

								// Statement values are copied to the xl display cells. With no
								// column set, record type and customer name show "0" and the other
								// cells stay empty.
								if(txtRecordType != "")
									row.Cells["xlRecordType"].Value = drarow[Convert.ToInt32(txtRecordType)-1].ToString();
								else
									row.Cells["xlRecordType"].Value = "0";
								
								if(txtAccountName !="")
									row.Cells["xlCustomerName"].Value = drarow[Convert.ToInt32(txtAccountName) -1].ToString();
								else
									row.Cells["xlCustomerName"].Value = "0";
								if(txtPhoneNumber !="")
									row.Cells["xlPhoneNumber"].Value = drarow[Convert.ToInt32(txtPhoneNumber) -1].ToString();
								else
									row.Cells["xlPhoneNumber"].Value = "";
								if(txtESN !="")
									row.Cells["xlESN"].Value = drarow[Convert.ToInt32(txtESN) -1].ToString();
								else
									row.Cells["xlESN"].Value = "";
								if(txtSIM !="")
									row.Cells["xlSIM"].Value = drarow[Convert.ToInt32(txtSIM) -1].ToString();
								else
									row.Cells["xlSIM"].Value = "";
								if(txtReferenceID !="")
									row.Cells["xlReferenceId"].Value = drarow[Convert.ToInt32(txtReferenceID) -1].ToString();
								else
									row.Cells["xlReferenceId"].Value = "";
								
								// Each commission type with a column number adds its statement
								// amount onto the value already in the row's cell. A grid row that
								// takes several statement lines therefore accumulates them. The
								// existing text is read with decimal.Parse, so it must be a number
								// in the current culture.
								foreach (ReconciliationTemplateCommissionType commission in SelectedTemplate.CommissionTypesSettings)
								{
									string commissionName = string.Empty;

									if (commission.Commission.Identity == CommissionTypeDictionary.Other.Identity)
										commissionName = string.Format("xl{0}{1}", commission.Commission.Name, commission.Identity);
									else
										commissionName = string.Format("xl{0}", commission.Commission.Name);

									if(commission.CollNumber != string.Empty)
									{
										if(commission.CollNumber != string.Empty)
										{
											string sExisting_COmm = Convert.ToString(row.Cells[commissionName].Value);
											decimal sImported_Comm = CommissionReconciliationHelper.GetSingleCommission(commission.Identity, commission.Commission, SelectedTemplate, drarow);


											decimal dDisplay_Val = (string.IsNullOrEmpty(sExisting_COmm)? 0 : decimal.Parse(sExisting_COmm)) + sImported_Comm;

											row.Cells[commissionName].Value = dDisplay_Val.ToString();
										}
										else
										{
											row.Cells[commissionName].Value = "0";
										}
									}
								}

								// The note column is optional; without it, xlNote is blanked.
								if(txtNote !="")
									row.Cells["xlNote"].Value = drarow[Convert.ToInt32(txtNote) -1].ToString();
								else
									row.Cells["xlNote"].Value = "";
							}
						}
						else
						{
							//Change Back Unmatch Rows If They were not Dublicate
							if(drarow["UnmachedType"].ToString()!= "Multiple Line" && drarow["IsMatched"].ToString()!= "1" && drarow["UnmachedType"].ToString()!= "Dublicate Line")
							{
								// A line that does not match this grid row becomes "Not found",
								// unless it is already matched or marked as multiple or duplicate.
								// A later match overwrites IsMatched but leaves that UnmachedType
								// text in place.
								drarow["IsMatched"] = 0;
								drarow["UnmachedType"]="Not found";
							}
							// Only rows that were never coloured get the unmatched colour, so a
							// colour set by an earlier match in this run is kept.
							if(row.Appearance.BackColor==Color.Empty || row.Appearance.BackColor==Color.White)
							{
								row.Appearance.BackColor=UG_COLOR_ROW_UNMATCHED;
							}
						}
						match_true =0;
						#endregion
					}
				}
				// The unmatched grid is bound to the whole statement here; getUnMatchCommission
				// then removes the matched lines.
				_ugCommissionsUnmatched.DataSource = _data;
			}
			catch(Exception exp)
			{
                // Any failure ends matching where it stood, for example a template column number
                // that Convert.ToInt32 cannot read. Rows already processed keep their colours and
                // values.
                ApplicationClient.WriteExceptionToLog(exp);
				System.Windows.Forms.MessageBox.Show(exp.Message);
				
			}
		}

		/// <summary>
		/// Deletes every statement line whose IsMatched is "1", then AcceptChanges commits the
		/// deletions. The remaining row count becomes the unmatched count shown by UpdateGridInfo.
		/// </summary>
		public void getUnMatchCommission()
		{
			for (var i = 0; i < _data.Tables[0].Rows.Count; i++)
			{
				if(_data.Tables[0].Rows[i].ItemArray[_data.Tables[0].Rows[i].Table.Columns["IsMatched"].Ordinal].ToString()=="1") //row matched -- delete it
				{
					_data.Tables[0].Rows[i].Delete();
				}
			}
			_data.AcceptChanges();
			_iUnmatchedCount = _data.Tables[0].Rows.Count;
			UpdateGridInfo();
		}
		/// <summary>
		/// Each filter button carries the colour of the state it shows (see the constructor), so
		/// the commission rows of that colour stay visible; "Total Records" shows them all.
		/// </summary>
		private void ShowFilter_CheckedChanged(object sender, EventArgs e)
		{
			// A row stays visible when "Total Records" is the checked button or the row's
			// BackColor equals the button's BackColor. Unchecking a button does nothing, because
			// the newly checked one raises its own event.
			RadioButton filter = sender as RadioButton;
			if (filter == null || !filter.Checked || _ugCommissions == null)
				return;
			foreach (UltraGridRow row in _ugCommissions.Rows)
			{
				row.Hidden = filter != _rbtnShowAll && row.Appearance.BackColor != filter.BackColor;
			}
		}

		/// <summary>
		/// Shows on each state filter button how many commission rows have that state (the rows
		/// carry the button's colour).
		/// </summary>
		private void GetDataCount()
		{
			// Each label becomes the state name with a count, for example "full (12)".
			SetStateCount(_rbtnShowOnlyUnmatched, "unmatched");
			SetStateCount(_rbtnShowOnlyFull, "full");
			SetStateCount(_rbtnShowOnlyPartialy, "partially");
			SetStateCount(_rbtnShowOnlyZero, "zero");
			SetStateCount(_rbtnShowOnlyOver, "over");
			SetStateCount(_rbtnShowOnlyCharge, "charge back");
		}

		/// <summary>
		/// Counts the grid rows whose BackColor equals the button's BackColor; with no grid the
		/// count is 0.
		/// </summary>
		private void SetStateCount(RadioButton filter, string stateName)
		{
			int count = 0;
			if (_ugCommissions != null)
			{
				foreach (UltraGridRow row in _ugCommissions.Rows)
				{
					if (row.Appearance.BackColor == filter.BackColor)
						count++;
				}
			}
			filter.Text = stateName + " (" + count.ToString() + ")";
		}

		private void UpdateGridInfo()
		{
			// _iMatchCount is the grid total; _iUnmatchedCount is what getUnMatchCommission left
			// in _data.
			this._rbtnShowAll.Text = "Total Records (" + _iMatchCount.ToString() + ")";
			this._lblUnmatchedCount.Text = "Unmatched Records (" + _iUnmatchedCount.ToString() + ")";
		}
		//partial receive rules
		public bool getReceivedCommission(double dExpCommissionValue, double dPaymentCommissionValue)//recevied
		{
			// Exactly one branch applies, chosen by the template's ReceivedStatus. With expected
			// 50: Paidinfull needs exactly 50, ReceiveLess needs more than 50, Receivemore needs
			// between 0 and 50, Anything needs more than 0, ReceiveFullWhatEver needs 50 or more,
			// and ReceiveCahrgeBack is always false.
			bool retValue=false;//initialyz
			if(SelectedTemplate.ReceivedStatus == ReceivedStatusRuleType.Paidinfull)///receive in full
			{
				// Both doubles are converted to decimal, which rounds to 15 significant digits. So
				// 0.1 + 0.2 compares equal to 0.3 here.
				if(Convert.ToDecimal(dExpCommissionValue).Equals(Convert.ToDecimal(dPaymentCommissionValue)))//receiver amount = expectation amount
				{
					retValue=true;
				}
			}
			if(SelectedTemplate.ReceivedStatus == ReceivedStatusRuleType.ReceiveLess)//reve less or
			{
				if(dExpCommissionValue < dPaymentCommissionValue)
				{
					retValue=true;
				}
			}
			if(SelectedTemplate.ReceivedStatus == ReceivedStatusRuleType.Receivemore)//recieve more or
			{
				if(dPaymentCommissionValue < dExpCommissionValue && dPaymentCommissionValue > 0)
				{
					retValue=true;
				}
			}
			if(SelectedTemplate.ReceivedStatus == ReceivedStatusRuleType.Anything)//received anyway
			{
				if(dPaymentCommissionValue > 0 )//received amount more then 0
				{
					retValue=true;
				}
			}
			if(SelectedTemplate.ReceivedStatus == ReceivedStatusRuleType.ReceiveFullWhatEver)//received in full and aything more
			{
				if(dPaymentCommissionValue >= dExpCommissionValue)//received amount more the expectation amount
				{
					retValue=true;
				}
			}
			if(SelectedTemplate.ReceivedStatus == ReceivedStatusRuleType.ReceiveCahrgeBack)
			{
				retValue=false;
			}
			return retValue;
		}

		//partial receive rules
		public bool getNotReceivedCommission(double dPaymentCommissionValue)//not recevied
		{
			// Chosen by the template's NotReceivedStatus. Chargeback needs a negative amount,
			// NotReceived needs exactly 0, and ReceiveLess needs 0 or less. Any other setting
			// returns false, so the received status is left alone.
			bool retValue = false;
			if(SelectedTemplate.NotReceivedStatus == NotReceivedStatusRuleType.Chargeback)//chargeback
			{
				if(dPaymentCommissionValue <0)
				{
					retValue = true;
				}
			}
			if(SelectedTemplate.NotReceivedStatus == NotReceivedStatusRuleType.NotReceived)//not receive amount
			{
				if(dPaymentCommissionValue == 0)//receive amount equal 0
				{
					retValue = true;
				}
			}
			if(SelectedTemplate.NotReceivedStatus == NotReceivedStatusRuleType.ReceiveLess)//less
			{
				if(dPaymentCommissionValue <= 0)//receive amount less then 0
				{
					retValue = true;
				}
			}
			return retValue;
		}		

		#region Infragistics controls
		private void dgCommissions_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
		}

		/// <summary>
		/// Hides the internal columns, shows RecordType as commission item names keyed by ID, and
		/// shows StoreID as store nicknames.
		/// </summary>
		private void _ugCommissions_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			//Hiding columns that we don't want to be displayed
			e.Layout.Bands[0].Columns["ServiceDate"].Hidden = true;
			e.Layout.Bands[0].Columns["CancelDate"].Hidden = true;
			e.Layout.Bands[0].Columns["CarrierCodeId"].Hidden = true;
			e.Layout.Bands[0].Columns["EmployeeName"].Hidden = true;
			e.Layout.Bands[0].Columns["EmployeeName"].Header.Caption = "Employee Name";
			e.Layout.Bands[0].Columns["EmployeeName"].Header.VisiblePosition = e.Layout.Bands[0].Columns.Count-1;
			e.Layout.Bands[0].Columns["EmployeeName"].Width = 150;
			e.Layout.Bands[0].Columns["RecordTypeName"].Hidden = true;

			// display the record type value as text not as number
			Infragistics.Win.ValueList recordTypeValueList = new Infragistics.Win.ValueList();
			// The record type list is assigned straight to the column and is not added to the
			// layout's ValueLists.
			var recordTypes = new CommissionItemDictionary();
			ValueListHelper.FillValueListItemsCollection(recordTypeValueList.ValueListItems, recordTypes, ValueListHelper.AdditionalElementType.None, "ID");
			e.Layout.Bands[0].Columns["RecordType"].ValueList = recordTypeValueList;

			e.Layout.Bands[0].Columns["lineCount"].Hidden = true;

			//Swithing columns
			e.Layout.Bands[0].Columns["CommissionReceived"].Header.VisiblePosition = e.Layout.Bands[0].Columns["CommissionPayments"].Header.VisiblePosition + 1;
			e.Layout.Bands[0].Columns["ContractTypeID"].Hidden = true;
			e.Layout.Bands[0].Columns["ContractTermID"].Hidden = true;
			e.Layout.Bands[0].Columns["ContractType"].Header.Caption = "Contract Type";
			e.Layout.Bands[0].Columns["ContractTerm"].Header.Caption = "Contract Term";


			// Maps each store ID to its Nick, so the StoreID column displays nicknames.
			Infragistics.Win.ValueList buddySiteList = new Infragistics.Win.ValueList();
			foreach (DataRow row in ApplicationClient.dataset.stores.Rows)
			{
				Infragistics.Win.ValueListItem buddySite = new Infragistics.Win.ValueListItem();
				buddySite.DataValue = Convert.ToInt32(row["ID"]);
				buddySite.DisplayText = Convert.ToString(row["Nick"]);
				buddySiteList.ValueListItems.Add(buddySite);
			}
			this._ugCommissions.DisplayLayout.ValueLists.Add(buddySiteList);

			e.Layout.Bands[0].Columns["PlanOptionID"].Hidden = true;

			e.Layout.Bands[0].Columns["DealerCode"].Header.Caption = "Dealer Code";
			// ValueLists[0] is the store list only when it is the first list added to the layout,
			// since the record type list was never added there.
			this._ugCommissions.DisplayLayout.Bands[0].Columns["StoreID"].ValueList = this._ugCommissions.DisplayLayout.ValueLists[0];
		}
		#endregion

		#region Fields
		// Whether the additional parameters (store, carrier, status, dealer code, commission item)
		// are hidden; the panel's own Visible also reads false while the form is not shown yet.
		private bool _addFilterHidden = false;
		// Whether the whole search box is hidden by "Hide report parameters".
		private bool _reportParametersHidden = false;
		// The statement data whose matches were last saved permanently; a new match reads a new
		// DataSet, so the save is pending again.
		private DataSet _savedData = null;
		// The payments already saved from the statement data _savedPaymentsOf (ReferenceID and
		// template column), so a save repeated after a failure does not add one twice.
		private System.Collections.Generic.HashSet<string> _savedPaymentKeys = new System.Collections.Generic.HashSet<string>();
		/// <summary>
		/// The keys belong to this DataSet. PreparePermanentSave clears them when _data is a
		/// different object, compared by reference.
		/// </summary>
		private DataSet _savedPaymentsOf = null;
		#endregion

		#region Filters
		/// <summary>
		/// Hides or shows the additional parameters panel; the search box shrinks or grows by the
		/// panel's height and the link label names the next action.
		/// </summary>
		private bool AddFilterHidden
		{
			get
			{
				return _addFilterHidden;
			}
			set
			{
				// The early return matters because the search box height is adjusted by the panel
				// height. Setting the same value twice would otherwise shrink or grow the box
				// twice.
				if (_addFilterHidden == value)
					return;
				_addFilterHidden = value;

				this.panelAdditionalParameters.Visible = !value;
				if (value)
					this.gbxSearch.Height -= this.panelAdditionalParameters.Height;
				else
					this.gbxSearch.Height += this.panelAdditionalParameters.Height;
				this.lbl_AddParam.Text = value ? "Show additional parameters" : "Hide additional parameters";
			}
		}

		/// <summary>False for "&lt;All Available&gt;": the search is then not limited to one store.</summary>
		private bool IsStoreSelected
		{
			get { return IsObjectSelected(this.viewStores, typeof(LocalStore)); }
		}

		/// <summary>Valid only when IsStoreSelected is true.</summary>
		private LocalStore SelectedStore
		{
			get { return (LocalStore)this.viewStores.SelectedItem.DataValue; }
		}

		private bool IsCarrierSelect
		{
			get { return IsObjectSelected(this.viewCarriers, typeof(Carrier)); }
		}

		/// <summary>Valid only when IsCarrierSelect is true.</summary>
		private Carrier SelectedCarrier
		{
			get { return (Carrier)this.viewCarriers.SelectedItem.DataValue; }
		}

		private bool IsCommissionItemSelected
		{
			get { return IsObjectSelected(this.viewCommissionItem, typeof(CommissionItem)); }
		}

		/// <summary>Valid only when IsCommissionItemSelected is true.</summary>
		private CommissionItem SelectedCommissionItem
		{
			get { return (CommissionItem)this.viewCommissionItem.SelectedItem.DataValue; }
		}

		private bool IsCarrierDealerCodeSelected
		{
			get { return IsObjectSelected(this.viewDealerCode, typeof(CarrierDealerCode)); }
		}

		/// <summary>Valid only when IsCarrierDealerCodeSelected is true.</summary>
		private CarrierDealerCode SelectedCarrierDealerCode
		{
			get { return (CarrierDealerCode)this.viewDealerCode.SelectedItem.DataValue; }
		}

		private bool IsCommissionReceivingStatusSelected
		{
			get { return IsObjectSelected(this.viewStatus, typeof(CommissionReceivedStatus)); }
		}

		/// <summary>Valid only when IsCommissionReceivingStatusSelected is true.</summary>
		private ReceivingStatusFilter SelectedCommissionReceivingStatus
		{
			// A new wrapper is built from the combo's current item on every read.
			get { return new ReceivingStatusFilter((CommissionReceivedStatus)this.viewStatus.SelectedItem.DataValue); }
		}

		/// <summary>
		/// The receiving status of the status combo as the commission search takes it
		/// (GetCommissionInputMsg.CommissionReceived): 1 received, 2 not received; 0, the
		/// message's default, is left for "any status".
		/// </summary>
		private sealed class ReceivingStatusFilter
		{
			public const int Received = 1;
			public const int NotReceived = 2;

			private readonly CommissionReceivedStatus _status;

			public ReceivingStatusFilter(CommissionReceivedStatus status)
			{
				_status = status;
			}

			/// <summary>The status chosen in the combo ("Received" or "Not Received").</summary>
			public CommissionReceivedStatus Status
			{
				get { return _status; }
			}

			public int Identity
			{
				// The status identity "Received", compared ignoring case, gives 1; any other
				// identity gives 2.
				get { return string.Equals(_status.Identity, "Received", StringComparison.OrdinalIgnoreCase) ? Received : NotReceived; }
			}
		}

		/// <summary>
		/// True when the combo holds an item of the given type; the "all" entry and no selection
		/// are false.
		/// </summary>
		private static bool IsObjectSelected(Infragistics.Win.UltraWinEditors.UltraComboEditor combo, Type itemType)
		{
			// IsInstanceOfType also accepts subclasses of the given type.
			if (UltraComboBoxHelper.IsAllSelected(combo) || combo.SelectedItem.DataValue == null)
				return false;
			return itemType.IsInstanceOfType(combo.SelectedItem.DataValue);
		}

		/// <summary>
		/// The dealer codes follow the carrier: the active codes of the chosen carrier, or every
		/// code for all carriers.
		/// </summary>
		private void viewCarriers_SelectionChanged(object sender, EventArgs e)
		{
			// Both lists include the "All" element, so the dealer code filter can always be
			// cleared.
			if (IsCarrierSelect)
				UltraComboBoxHelper.FillCombo(this.viewDealerCode, SelectedCarrier.DealerCodes.AllActive, ValueListHelper.AdditionalElementType.All);
			else
				UltraComboBoxHelper.FillCombo(this.viewDealerCode, CarrierDealerCodeDictionary.All, ValueListHelper.AdditionalElementType.All);
		}

		/// <summary>"Hide/Show additional parameters".</summary>
		private void label2_Click(object sender, EventArgs e)
		{
			this.AddFilterHidden = !this.AddFilterHidden;
		}

		/// <summary>"Hide/Show report parameters": hides the whole search box, leaving the grids more room.</summary>
		private void lblHideCustomer_Click(object sender, EventArgs e)
		{
			// Only the search box is hidden; the toggle state lives in the field, not in the box's
			// Visible flag.
			_reportParametersHidden = !_reportParametersHidden;
			this.gbxSearch.Visible = !_reportParametersHidden;
			this._lblHideCustomer.Text = _reportParametersHidden ? "Show report parameters" : "Hide report parameters";
		}
		#endregion

		#region Excel export
		/// <summary>
		/// Called by the export chooser: "1" exports the commissions grid, "2" the unmatched
		/// statement lines (whose export columns the unmatched grid's layout builds).
		/// </summary>
		public void GetExcelDataType(string strExcelDataType)
		{
			// Any other string does nothing. Export failures are logged and shown instead of
			// reaching the caller.
			try
			{
				if (strExcelDataType == CommissionExcelExport.MatchedDataType)
				{
					if (dataset.vw_acActivationCommissions.Rows.Count == 0)
					{
						MessageBox.Show(ResManager.GetString(ResourceMessage.NoRecordsFound), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					// Exports the whole typed table, regardless of which rows the grid filters
					// currently hide.
					excelHelper.Table = dataset.vw_acActivationCommissions;
					excelHelper.Export();
				}
				else if (strExcelDataType == CommissionExcelExport.UnmatchedDataType)
				{
					if (_data == null || _data.Tables.Count == 0 || _data.Tables[0].Rows.Count == 0)
					{
						MessageBox.Show(ResManager.GetString(ResourceMessage.NoRecordsFound), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					excelHelper_UnMatched.Table = _data.Tables[0];
					excelHelper_UnMatched.Export();
				}
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				MessageBox.Show(ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The Store column is written as the store's nickname, looked up by StoreID in the stores
		/// view the export button prepares; a row without a known store keeps the column's formula.
		/// </summary>
		private void excelHelper_FormatCell(object sender, ExcelHelper.CellFormatEventArgs e)
		{
			if (e.Column.ColumnName == "Store")
			{
				// e.Cancel false lets the helper write its default value; true tells it the cell
				// was filled here.
				if (this.dvStores == null || !e.CurrentRow.Table.Columns.Contains("StoreID") || e.CurrentRow["StoreID"] == System.DBNull.Value)
				{
					e.Cancel = false;
					return;
				}

				// DataView.Find searches the view's sort key, so dvStores must be sorted on the
				// store ID for this lookup to work.
				int index = this.dvStores.Find(e.CurrentRow["StoreID"]);
				if (index < 0)
				{
					e.Cancel = false;
					return;
				}

				e.Cell.Value2 = this.dvStores[index]["Nick"];
				e.Cancel = true;
			}
		}
		#endregion

		#region Permanent save
		/// <summary>
		/// Saves the statement amounts of every matched commission row as received commission
		/// payments (one payment per commission type with an amount), after the user confirms.
		/// The same match is saved only once.
		/// </summary>
		private void PreparePermanentSave()
		{
			// Without a template, statement data or grid rows, there is nothing to save.
			if (this.SelectedTemplate == null || _data == null || _ugCommissions.Rows.Count == 0)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.NoRecordsFound), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// The same DataSet object was already saved in full, so the save is refused.
			if (_savedData == _data)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.CommissionSaved), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Keys from another statement are dropped; keys from a failed save of this same
			// statement are kept.
			if (_savedPaymentsOf != _data)
			{
				_savedPaymentKeys.Clear();
				_savedPaymentsOf = _data;
			}

			System.Collections.ArrayList payments = new System.Collections.ArrayList();
			// Every payment is collected first, as a row, commission and amount triple, so the
			// count is known before the user confirms.
			foreach (UltraGridRow row in _ugCommissions.Rows)
			{
				if (!IsMatchedRow(row))
					continue;

				foreach (ReconciliationTemplateCommissionType commission in this.SelectedTemplate.CommissionTypesSettings)
				{
					if (commission.CollNumber == string.Empty)
						continue;
					// Same column naming as in matching: Other types carry their template
					// identity.
					string columnName = commission.Commission.Identity == CommissionTypeDictionary.Other.Identity
						? string.Format("xl{0}{1}", commission.Commission.Name, commission.Identity)
						: string.Format("xl{0}", commission.Commission.Name);
					if (!row.Cells.Exists(columnName))
						continue;

					decimal amount = ParseAmount(row.Cells[columnName].Value);
					// Zero amounts are skipped. A key such as "1021|3", for ReferenceID 1021 and
					// template commission 3, is skipped when it was already saved.
					if (amount != 0m && !_savedPaymentKeys.Contains(GetPaymentKey(row, commission)))
						payments.Add(new object[] { row, commission, amount });
				}
			}

			iPermanentSaveDataCount = payments.Count;
			if (iPermanentSaveDataCount == 0)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.NoRecordsFound), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if (MessageBox.Show(this, ResManager.GetString(ResourceMessage.ConfirmSaveChanging), ResManager.DefaultMessageCaption,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
				return;

			// The window stays locked while payments are sent; both the success and failure paths
			// unlock it.
			this.LockWindow();
			try
			{
				// Every payment in this save gets the same timestamp.
				DateTime paymentDate = DateTime.Now;
				foreach (object[] payment in payments)
				{
					UltraGridRow row = (UltraGridRow)payment[0];
					ReconciliationTemplateCommissionType commission = (ReconciliationTemplateCommissionType)payment[1];
					object planOptionID = row.Cells.Exists("PlanOptionID") ? row.Cells["PlanOptionID"].Value : null;

					ServicePlanManager.Instance.AddPaymentCommission(
						Convert.ToInt32(row.Cells["ReferenceID"].Value),
						Convert.ToInt32(row.Cells["RecordType"].Value),
						commission.Commission.Identity,
						(decimal)payment[2],
						paymentDate,
						Convert.ToString(row.Cells["xlNote"].Value),
						planOptionID,
						0);
					// The key is added only after its call returns. If the fifth payment throws,
					// the first four keys remain, and a retry sends only the rest.
					_savedPaymentKeys.Add(GetPaymentKey(row, commission));
				}

				// Marking this DataSet as saved and disabling the toolbar also stops the close
				// warning.
				_savedData = _data;
				this.ultraToolbarsManager1.Tools["toolbarPermanentlySave"].SharedProps.Enabled = false;
				this.SetUnLockWindow();
				MessageBox.Show(ResManager.GetString(ResourceMessage.CommissionSaved), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				this.SetUnLockWindow();
				ApplicationClient.WriteExceptionToLog(ex);
				MessageBox.Show(ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private static string GetPaymentKey(UltraGridRow row, ReconciliationTemplateCommissionType commission)
		{
			// The key combines the grid row's ReferenceID with the template commission identity,
			// joined by "|".
			return string.Format("{0}|{1}", row.Cells["ReferenceID"].Value, commission.Identity);
		}

		/// <summary>A row took a statement line when matching coloured it with a state other than unmatched.</summary>
		private bool IsMatchedRow(UltraGridRow row)
		{
			System.Drawing.Color color = row.Appearance.BackColor;
			// Rows coloured not received, full, partial, over or chargeback all count as matched.
			return color != System.Drawing.Color.Empty && color != System.Drawing.Color.White && color != UG_COLOR_ROW_UNMATCHED;
		}

		/// <summary>An "xl" amount cell as a number; empty or unreadable counts as 0.</summary>
		private static decimal ParseAmount(object value)
		{
			if (value == null || value == DBNull.Value)
				return 0m;
			decimal amount;
			// Tries currency style in the current culture first, such as "$1,234.50" under en-US.
			// It then tries invariant parsing; text that neither accepts counts as 0.
			string text = Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture).Trim();
			if (decimal.TryParse(text, System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.CurrentCulture, out amount)
				|| decimal.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out amount))
				return amount;
			return 0m;
		}

		/// <summary>Ends the busy state of the screen after a failed or finished operation.</summary>
		public void SetUnLockWindow()
		{
			// Also restores the default cursor, which the lock may have changed.
			this.UnlockWindow();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Matches not yet saved permanently are lost on close, so the user confirms first.
		/// </summary>
		private void CommissionReconciliation_Closing(object sender, CancelEventArgs e)
		{
			// The warning appears only when statement data exists, it is not the saved DataSet,
			// the grid has rows and the save tool is still enabled.
			if (_data != null && _savedData != _data && _ugCommissions.Rows.Count > 0
				&& this.ultraToolbarsManager1.Tools["toolbarPermanentlySave"].SharedProps.Enabled)
			{
				if (MessageBox.Show(this, ResManager.GetString(ResourceMessage.ChangesAreNotSaved), ResManager.DefaultMessageCaption,
					MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
				{
					// Choosing Cancel keeps the form open, and the find box stays as it is.
					e.Cancel = true;
					return;
				}
			}

			// The find box is tied to this grid, so it closes with the form.
			if (scrFind != null && !scrFind.IsDisposed)
				scrFind.Close();
		}
		#endregion

		#region Grids and menu
		/// <summary>
		/// A column filter changed the rows shown: the filtered count is kept and shown in place of
		/// the total.
		/// </summary>
		private void _ugCommissions_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
		{
			// FilteredInRowCount counts the rows the column filters let through, for example
			// "Total Records (40 of 120)".
			_iFilterMatchCount = _ugCommissions.Rows.FilteredInRowCount;
			this._rbtnShowAll.Text = "Total Records (" + _iFilterMatchCount.ToString() + " of " + _iMatchCount.ToString() + ")";
		}

		/// <summary>
		/// Right-click selects the row under the pointer, so the menu works on that row.
		/// </summary>
		private void _ugCommissions_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the right button selects; left clicks keep the grid's normal behaviour.
			if (e.Button != MouseButtons.Right)
				return;
			UltraGridRow row = WirelessClient.CommonLibrary.UIHelperFunctions.GetClickedRow(_ugCommissions);
			if (row != null)
			{
				row.Activate();
				row.Selected = true;
			}
		}

		/// <summary>
		/// Statement lines leave the unmatched grid only by matching, which deletes them in code;
		/// the grid's delete prompt is not shown for that.
		/// </summary>
		private void _ugCommissionsUnmatched_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
		{
			// This only suppresses the grid's confirmation prompt; the deletion itself still
			// happens.
			e.DisplayPromptMsg = false;
		}

		/// <summary>The commission history of the active row's activation line.</summary>
		private void cmnuItemActivationHistory_Click(object sender, EventArgs e)
		{
			UltraGridRow row = GetMenuRow();
			if (row == null)
				return;

			// The row's lineNumber cell is converted to a 64-bit number for the history screen.
			ActivationCommissionHistoryScreen historyScreen = new ActivationCommissionHistoryScreen(applicationClient, Convert.ToInt64(row.Cells["lineNumber"].Value));
			historyScreen.Show();
		}

		/// <summary>
		/// Opens the accounts screen looking up the active row's cell phone number, where the
		/// activation is shown with its customer.
		/// </summary>
		private void cmnuItemActivation_Click(object sender, EventArgs e)
		{
			UltraGridRow row = GetMenuRow();
			if (row == null)
				return;

			// The task manager opens the accounts screen itself (when the user may see it).
			ISearchPage page = TaskManager.Instance.CallSearchTask("WirelessClient.Manage.Accounts.AccountsManager", "ClientLibrary");
			// Nothing happens when no page is returned or the page is already disposed.
			if (page == null || ((Form)page).IsDisposed)
				return;
			System.Collections.Hashtable filters = new System.Collections.Hashtable();
			// The LookUp filter carries the row's phone number as text.
			filters["LookUp"] = Convert.ToString(row.Cells["CellPhoneNumber"].Value);
			page.SetFilters(filters);
			((Form)page).Activate();
		}

		/// <summary>The find box searching the commissions grid.</summary>
		private void cmnuItemSearchInTable_Click(object sender, EventArgs e)
		{
			// A single find box is reused until it is disposed.
			if (scrFind == null || scrFind.IsDisposed)
				scrFind = new WirelessClient.CommonLibrary.FindBox();
			scrFind.dataGrid = _ugCommissions;
			scrFind.Show();
			scrFind.Activate();
		}

		/// <summary>The active commissions row; a message asks for one when none is active.</summary>
		private UltraGridRow GetMenuRow()
		{
			// Uses the active row, which a right-click sets through _ugCommissions_MouseDown.
			UltraGridRow row = _ugCommissions.ActiveRow;
			if (row == null)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.MsgListNeedItemSelection), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return null;
			}
			return row;
		}
		#endregion
	}
}
