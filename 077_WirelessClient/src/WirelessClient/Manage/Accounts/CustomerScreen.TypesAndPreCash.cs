/*
 * Loads a customer's pre-cash account numbers into the dgAccNumbers grid and keeps that list
 * editable in place. LoadPreCash builds the customer once and binds its PreCashAccountNumbers
 * collection to the grid. The grid handlers then validate, upper-case, delete and re-add rows,
 * using AddEmptyPreCashAccount and RemoveInvalidPreCashAccount to prune blank entries and append a
 * blank one when needed, and they refresh the record counter through UpdatePreCashNumber. A second
 * grid, gridFeatureCategories, keeps parent IsSelected and child IsActive checkboxes in step, and
 * closing the form raises CustomerScreenClosed. The handlers share the customer field,
 * accountToDeleteRow and the _afterUpperCase flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using WirelessClient.UIProcess;

using BusinessBase;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Service;
using WirelessClient.Tools;
using WirelessClient.Properties;

namespace WirelessClient.Manage.Accounts
{
    public sealed partial class CustomerScreen : WirelessBaseForm
    {
        #region Properies
        /// <summary>
        /// Add shares New's value 0, so the two compare equal and cannot both be case labels in one
        /// switch.
        /// </summary>
        public enum Mode
        {
            New = 0, // New Customer
            Edit = 1, // Edit Customer
            Load = 2, // Load Customer
            Add = New // the name other pieces use for New
        }

        /// <summary>
        /// The Mode values as the int the mode field holds.
        /// </summary>
        private static class ScreenMode
        {
            /// <summary>
            /// modEdit is 1 and modLoad is 2; there is no constant for New (0).
            /// </summary>
            public const int modEdit = (int)Mode.Edit;
            public const int modLoad = (int)Mode.Load;
        }

        /// <summary>
        /// Pairs display text with a value for list controls; ToString returns Text, so a control
        /// that shows items through ToString displays the text.
        /// </summary>
        public class BillingTypeItem
        {
            public BillingTypeItem(string text, int value)
            {
                Text = text; 
                Value = value;
            }

            public string Text { get; set; }
            /// <summary>
            /// The constructor takes an int, but it is stored boxed as object, so readers must cast
            /// it back to int.
            /// </summary>
            public object Value { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }
        #endregion  Properies

        /// <summary>
        /// Runs only once per screen, because a customer object already present makes it return at
        /// once. An empty customerID starts a new customer with ID 0 and an empty, editable list;
        /// any exception is logged and shown, and the customer is left unset so the next load tries again.
        /// </summary>
        void LoadPreCash()
        {
            if (customer != null)
                return;
            // get search params
            try
            {
                // Convert.ToInt32 throws on a non-numeric customerID, and the catch below handles
                // that case.
                if (!String.IsNullOrEmpty(this.customerID))
                {
                    customer = new Customer();
                    customer.CustomerID = System.Convert.ToInt32(customerID);

                    //preCash accounts -------------- >>>>>>>>
                    MelreVex.Wireless.Service.ServiceMessage sm = new MelreVex.Wireless.Service.ServiceMessage();
                    // The association's search item gets the customer ID as its foreign key before
                    // it is queued under the key "PreCashAccount", and the result is read back
                    // under that same key.
                    PreCashAccountNumbers preCashAccountNumbers = (PreCashAccountNumbers)customer.GetSearchItemByAssosiation("CUSTOMER-PRECASHNUMBERS");
                    preCashAccountNumbers.Customer.ForeignKeyID = customer.CustomerID;
                    sm.AddQuery("PreCashAccount", preCashAccountNumbers);
                    sm = MelreVex.Wireless.Client.TransportFacade.GetItems(sm);
                    // Clearing before Merge leaves the collection holding only the fetched rows.
                    customer.PreCashAccountNumbers.Clear();
                    customer.PreCashAccountNumbers.Merge((BusinessBase.FLCollection)sm.GetValue("PreCashAccount"));
                    customer.PreCashAccountNumbers.AllowNew = true;
                    // Once bound, grid rows and customer.PreCashAccountNumbers are the same list,
                    // so the handlers below that delete or update grid rows change the customer's
                    // data.
                    this.dgAccNumbers.DataSource = customer.PreCashAccountNumbers;
                    UpdatePreCashNumber(customer.PreCashAccountNumbers.Count);
                }
                else
                {
                    customer = new Customer();
                    customer.CustomerID = 0;
                    PreCashAccountNumbers preCashAccountNumbers = (PreCashAccountNumbers)customer.GetSearchItemByAssosiation("CUSTOMER-PRECASHNUMBERS");
                    preCashAccountNumbers.Customer.ForeignKeyID = customer.CustomerID;
                   
                    customer.PreCashAccountNumbers.AllowNew = true;
                    this.dgAccNumbers.DataSource = customer.PreCashAccountNumbers;
                    UpdatePreCashNumber(customer.PreCashAccountNumbers.Count);

                }
                


            }
            catch (Exception x)
            {
                ApplicationClient.WriteExceptionToLog(x);
                customer = null;
                MessageBox.Show(x.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        private void UpdatePreCashNumber(int currentCount)
        {
            // Produces the localized word for records followed by the count, for example "Records
            // 3".
            lblCounter.Text = string.Format("{0} {1}", GetLocalizedString("Records"), currentCount.ToString());
        }

        private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Only the btnDelete tool is handled; every other tool click is ignored.
            if (e.Tool.Key == "btnDelete")
            {
                // The method returns when there is no active row or its first cell is empty, so a
                // blank placeholder row is never deleted here.
                if (dgAccNumbers.ActiveRow == null || string.Empty == dgAccNumbers.ActiveRow.Cells[0].Value.ToString())
                    return;

                // Passing false deletes without a confirmation prompt, and a blank row is added
                // back right after.
                dgAccNumbers.ActiveRow.Delete(false);
                AddEmptyPreCashAccount();
                UpdatePreCashNumber(dgAccNumbers.Rows.Count);
            }
        }

        private void dgAccNumbers_AfterExitEditMode(object sender, EventArgs e)
        {
            RemoveInvalidPreCashAccount();
        }

        private void dgAccNumbers_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Assumes an active row exists and reads its "Number" cell.
            UltraGridCell currentCell = dgAccNumbers.ActiveRow.Cells["Number"];
            if (currentCell.IsInEditMode && currentCell.EditorResolved != null)
            {
                //copy initial value to editor directively
                currentCell.EditorResolved.Value = currentCell.Value;
            }
        }

        private void dgAccNumbers_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGridCell curCell = dgAccNumbers.ActiveRow.Cells["Number"];
            // Moving onto a row with an empty Number removes it, unless it is the untouched
            // template add row.
            if (!dgAccNumbers.ActiveRow.IsUnmodifiedTemplateAddRow && string.Empty == curCell.Value.ToString())
                dgAccNumbers.ActiveRow.Delete(false);

            UpdatePreCashNumber(dgAccNumbers.Rows.Count);
        }

        private void dgAccNumbers_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // no need for validation if the cell is empty
            string newValue = e.NewValue.ToString();
            if (string.Empty == newValue)
            {
                e.Cancel = true;
                // when we call dgAccNumbers.ActiveRow.Delete(false);  , the app crashes after the cell edit mode is left and the key with the delete is pressed for the selected row
                // beginInvoke will solve this problem
                accountToDeleteRow = dgAccNumbers.ActiveRow;
                // ThreadStart takes no arguments, so the row is stored in accountToDeleteRow for
                // preCashAccountDeleteRow to delete once this event has finished.
                BeginInvoke(new ThreadStart(preCashAccountDeleteRow));
                return;
            }

            // A number already in the list shows a message and cancels the edit, so the cell keeps
            // its old value.
            if (!IsPreCashAccountValid(newValue))
            {
                e.Cancel = true;
            }
        }

        private void dgAccNumbers_CellChange(object sender, CellEventArgs e)
        {
            // Changing event is called twice
            if (_afterUpperCase)
            {
                // Setting EditorResolved.Value below raises CellChange again. The flag makes that
                // second call only reset itself, so the upper-casing does not recurse.
                _afterUpperCase = false;
            }
            else
            {
                _afterUpperCase = true;
                // Typing "ab" becomes "AB", and the caret is then moved to the end (SelStart 2,
                // SelLength 0) so further typing appends.
                e.Cell.EditorResolved.Value = e.Cell.Text.ToUpper();

                e.Cell.SelStart = e.Cell.Text.Length;
                e.Cell.SelLength = 0;
            }
        }

        private void dgAccNumbers_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // An empty committed value removes the row and puts a blank one back. Any other value
            // is committed to the data source by Update.
            if (string.Empty == e.Cell.Value.ToString())
            {
                e.Cell.Row.Delete(false);
                AddEmptyPreCashAccount();
            }
            else
            {
                e.Cell.Row.Update();
            }

            UpdatePreCashNumber(dgAccNumbers.Rows.Count);
        }

        private void preCashAccountDeleteRow()
        {
            // Runs after the edit event through BeginInvoke. DoEvents handles pending messages
            // before the grid is redrawn.
            accountToDeleteRow.Delete(false);
            AddEmptyPreCashAccount();
            Application.DoEvents();
            dgAccNumbers.Refresh();
            UpdatePreCashNumber(dgAccNumbers.Rows.Count);
        }

        private bool IsPreCashAccountValid(string account)
        {
            // An empty value passes. The comparison is exact and case-sensitive, which is why
            // CellChange upper-cases the input first.
            if (string.Empty == account)
                return true;

            foreach (PreCashAccountNumbers accountLoop in customer.PreCashAccountNumbers)
            {
                if (accountLoop.Number == account)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.Message0624), ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);

                    return false;
                }
            }

            return true;
        }

        private void AddEmptyPreCashAccount()
        {
            // A blank entry is added only when the grid's visible row count equals the collection
            // count. For example, with 3 visible rows and 3 items a fourth, empty item is added;
            // any mismatch skips the add.
            if (dgAccNumbers.Rows.VisibleRowCount == customer.PreCashAccountNumbers.Count)
            {
                PreCashAccountNumbers account = new PreCashAccountNumbers();
                customer.PreCashAccountNumbers.Add(account);
                // UpdateData commits pending edits, and leaving and re-entering edit mode puts the
                // cursor back into editing.
                dgAccNumbers.UpdateData();
                dgAccNumbers.PerformAction(UltraGridAction.ExitEditMode);
                dgAccNumbers.PerformAction(UltraGridAction.EnterEditMode);

                // RemoveInvalidPreCashAccount can call back into this method when needAddNew is
                // set, and the count check at the top decides whether another blank is added.
                RemoveInvalidPreCashAccount();

                if (dgAccNumbers.Rows.Count == 1)
                {
                    // With a single row, that row is scrolled into view.
                    dgAccNumbers.ActiveRowScrollRegion.ScrollRowIntoView(dgAccNumbers.Rows[0]);
                }
            }
        }

        private void RemoveInvalidPreCashAccount()
        {
            // When add-new is off at the layout or band 0 level, nothing is pruned or added.
            if (dgAccNumbers.DisplayLayout.Override.AllowAddNew == AllowAddNew.No || dgAccNumbers.DisplayLayout.Bands[0].Override.AllowAddNew == AllowAddNew.No)
            {
                return;
            }

            ArrayList invalidAccounts = new ArrayList();
            bool needAddNew = false;

            // Because && binds tighter than ||, needAddNew is true when the grid lacks focus, or
            // when an active row other than the last exists while every row is visible.
            if (((dgAccNumbers.ActiveRow != null)) &&
                (dgAccNumbers.ActiveRow.Index != (dgAccNumbers.Rows.Count - 1)) &&
                (dgAccNumbers.Rows.Count == dgAccNumbers.Rows.VisibleRowCount) ||
                (!dgAccNumbers.ContainsFocus)
            )
            {
                needAddNew = true;
            }

            //collect data to remove
            foreach (PreCashAccountNumbers account in customer.PreCashAccountNumbers)
            {
                // Whitespace counts as empty, so "  " is collected for removal.
                if (account.Number.Trim().Length == 0)
                    invalidAccounts.Add(account);
            }

            // When the active row is the last one and there is no template add row, that row is
            // kept even if blank, because it is the row being typed in.
            if ((dgAccNumbers.ActiveRow != null) && (dgAccNumbers.ActiveRow.Index == (dgAccNumbers.Rows.Count - 1)) && (dgAccNumbers.Rows.TemplateAddRow == null))
            {
                object lastRowObject = dgAccNumbers.ActiveRow.ListObject;
                if (invalidAccounts.Contains(lastRowObject))
                    invalidAccounts.Remove(lastRowObject);
            }

            //remove invalid data
            foreach (PreCashAccountNumbers account in invalidAccounts)
            {
                // Removal happens in a separate loop so that the loop over
                // customer.PreCashAccountNumbers does not change the collection it is walking.
                customer.PreCashAccountNumbers.RemoveItem(account);
            }

            if (needAddNew)
                AddEmptyPreCashAccount();

            UpdatePreCashNumber(dgAccNumbers.Rows.Count);
        }

        #region select all
        private void gridFeatureCategories_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // The handler unsubscribes so that its own cell changes below do not re-fire it, and
            // finally resubscribes even after an exception.
            gridFeatureCategories.AfterCellUpdate -= gridFeatureCategories_AfterCellUpdate;
            try
            {
                // functionalities and modules
                if (e.Cell.Band.Index == 0 && e.Cell.Column.Key == "IsSelected")
                {
                    // A band 0 IsSelected value is copied to every child row's IsActive.
                    foreach (UltraGridRow logicalGroupRow in e.Cell.Row.ChildBands[0].Rows)
                    {
                        logicalGroupRow.Cells["IsActive"].Value = e.Cell.Value;
                        logicalGroupRow.Update();
                    }
                }

                if (e.Cell.Band.Index == 1 && e.Cell.Column.Key == "IsActive")
                {
                    // uncheck in case all of the logical groups are unselected, check in other cases
                    bool anySelected = false;
                    // A parent becomes checked if any child IsActive is true. With three children
                    // all false it is unchecked; if one turns true it is checked. A cast failure
                    // on a non-bool value is caught and logged.
                    foreach (UltraGridRow logicalGroupRow in e.Cell.Row.ParentRow.ChildBands[0].Rows)
                    {
                        if ((bool)logicalGroupRow.Cells["IsActive"].Value)
                        {
                            anySelected = true;
                            break;
                        }
                    }

                    e.Cell.Row.ParentRow.Cells["IsSelected"].Value = anySelected;
                    e.Cell.Row.ParentRow.Update();
                }
            }
            catch (Exception x)
            {
                ApplicationClient.WriteExceptionToLog(x);
            }
            finally
            {
                gridFeatureCategories.AfterCellUpdate += gridFeatureCategories_AfterCellUpdate;
            }
        }
        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (UltraGridRow functionalityRow in gridFeatureCategories.Rows)
            {
                // Only band 0 rows get IsSelected set to the checkbox state.
                if (functionalityRow.Band.Index == 0)
                {
                    functionalityRow.Cells["IsSelected"].Value = cbSelectAll.Checked;
                    functionalityRow.Update();
                }
            }
        }
        #endregion

        // Called both when the screen is closed by the control box and not.
        private void CustomerScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // With no subscribers the event is null, and nothing is raised.
            if (CustomerScreenClosed != null)
            {
                CustomerScreenClosed(this, new EventArgs());
            }
        }

        private void gridFeatureCategories_CellChange(object sender, CellEventArgs e)
        {
            // Committing the row on each change sends checkbox toggles to the data source at once,
            // rather than waiting until the row is left.
            e.Cell.Row.Update();
        }
    }

}
