/*
 * Dialog that lets the user pick departments and their categories in a two-level checkbox tree,
 * plus a set of bins, and reports the picks as comma-separated ID lists in which "-1" stands for
 * everything. The constructor sends a request for department, category and system-category tables,
 * and OnDepartmentsLoaded stores them in _dataSet and builds the tree, with each node's key
 * holding its ID. The AfterCheck handler keeps departments and categories in step and enables OK
 * only while some department is checked. The devices and accessories buttons query _dataSet again
 * to check the categories of one system category, and closing is refused while no bin is checked.
 */
using ValnoLia.Documents.UI.Components.Document.Control;
using ValnoLia.Documents.UI.Dictionaries;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using WirelessClient;

namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment.Forms
{
    public partial class SelectReconciliationByDepartmentForm : ValnoLia.Localization.LocalizationFormBase
    {
        /// <summary>
        /// Holds the Departments, Categories and SystemCategories tables read from the response;
        /// SelectSystemCategory queries it again long after the tree has been built.
        /// </summary>
        private readonly DataSet _dataSet = new DataSet();
        private readonly WirelessBaseForm _dataAccessBaseForm = new WirelessBaseForm();

        public SelectReconciliationByDepartmentForm()
        {
            InitializeComponent();
            treeDepartments.CheckBoxes = true;
            // Skips the server request when DesignMode reports that the form is being edited in
            // the designer.
            if (!DesignMode)
            {
                FillDataLists();
            }
        }

        private void FillDataLists()
        {
            // Asks for three tables by name, and OnDepartmentsLoaded and SelectSystemCategory read
            // them back by these same names.
            var request = new wscommon.RequestMessage("sp_execute", "spSTOCK_GetCountProductFilter");
            request.addParameter("RETURN_TABLE", "Departments");
            request.addParameter("RETURN_TABLE", "Categories");
            request.addParameter("RETURN_TABLE", "SystemCategories");
            // The response is handed to OnDepartmentsLoaded through the callback rather than
            // returned here.
            _dataAccessBaseForm.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(OnDepartmentsLoaded), request.ToString());

            ComboGridControlHelper.FillBins(multiBins, "Bin", false, true);
        }

        private void OnDepartmentsLoaded(string response)
        {
            try
            {
                var responseMessage = wscommon.ResponseMessage.RestoreObject(response);

                var stringReader = new StringReader(responseMessage.Data);
                _dataSet.ReadXml(stringReader);

                // Departments are added in DepartmentName order, and each node's key is the
                // department ID, which DepartmentIDs and SelectSystemCategory look up later.
                foreach (DataRowView dataRow in new DataView(_dataSet.Tables["Departments"], string.Empty, "DepartmentName", DataViewRowState.OriginalRows))
                {
                    var newDepartment = treeDepartments.Nodes.Add(dataRow["DepartmentId"].ToString(), dataRow["DepartmentName"].ToString());
                    // Only categories whose DepartmentId matches this department become its
                    // children, sorted by CategoryName and keyed by CategoryID.
                    foreach (DataRowView dataCategoryRow in new DataView(_dataSet.Tables["Categories"], $"DepartmentId={dataRow["DepartmentId"]}", "CategoryName", DataViewRowState.OriginalRows))
                    {
                        newDepartment.Nodes.Add(dataCategoryRow["CategoryID"].ToString(), dataCategoryRow["CategoryName"].ToString());
                    }
                }

            }
            catch (Exception e)
            {
                // A bad response is only logged, and the tree keeps whatever nodes were added
                // before the failure.
                ApplicationClient.WriteExceptionToLog(e);
            }
        }

        /// <summary>
        /// Returns the keys of checked departments, or "-1" when all are checked. Example:
        /// departments 4, 7 and 9 with 4 and 9 checked give "4,9"; all three give "-1"; none
        /// checked gives an empty string.
        /// </summary>
        public string DepartmentIDs
        {
            get
            {
                var treeNodes = new List<string>();
                foreach (TreeNode node in treeDepartments.Nodes)
                {
                    if (node.Checked)
                    {
                        treeNodes.Add(node.Name);
                    }
                }
                return treeDepartments.Nodes.Count != treeNodes.Count ? string.Join(",", treeNodes) : "-1";
            }
        }

        /// <summary>
        /// Set by the devices and accessories buttons and cleared to null by CheckAllChildNodes.
        /// </summary>
        public int? SystemCategory { get; private set; }

        /// <summary>
        /// Keys of checked category nodes across all departments, in tree order.
        /// </summary>
        private List<string> CheckedCategories
        {
            get
            {
                var treeNodes = new List<string>();
                foreach (TreeNode node in treeDepartments.Nodes)
                {
                    foreach (TreeNode catNode in node.Nodes)
                    {
                        if (catNode.Checked)
                        {
                            treeNodes.Add(catNode.Name);
                        }
                    }
                }
                return treeNodes;
            }
        }

        /// <summary>
        /// Compares the checked count with the total number of category nodes; equal counts,
        /// including an empty tree, give "-1".
        /// </summary>
        public string CheckedCategoriesCSV
        {
            get
            {
                var countCategory = 0;
                foreach (TreeNode node in treeDepartments.Nodes)
                {
                    countCategory += node.Nodes.Count;
                }
                return countCategory != CheckedCategories.Count ? string.Join(",", CheckedCategories) : "-1";
            }
        }
        
        private string[] CheckedBins
        {
            get
            {
                return multiBins.GetCheckedIDs();
            }
        }

        public string CheckedBinsCSV
        {
            get
            {
                // All bins checked collapses to "-1", the same convention the tree lists use.
                return multiBins.IsAllItemsChecked ? "-1" : string.Join(",", CheckedBins);
            }
        }

        public string CheckedBinNamesCSV
        {
            get
            {
                return multiBins.IsAllItemsChecked ? GetLocalizedString("AllWord") : string.Join(",", multiBins.GetCheckedNames());
            }
        }

        public string CheckedCategoryNamesCSV
        {
            get
            {
                var countCategory = 0;
                foreach (TreeNode node in treeDepartments.Nodes)
                {
                    countCategory += node.Nodes.Count;
                }
                // Uses the same total-versus-checked test as CheckedCategoriesCSV, but yields the
                // localized all-word or node texts instead of IDs.
                return countCategory == CheckedCategories.Count ? GetLocalizedString("AllWord") : string.Join(",", GetCategoryCheckedNames());
            }
        }

        /// <summary>
        /// Lazy iterator, so it reads the check state when enumerated, not when called.
        /// </summary>
        private IEnumerable<string> GetCategoryCheckedNames()
        {
            foreach (TreeNode rootNode in treeDepartments.Nodes)
            {
                foreach (TreeNode categoryNode in rootNode.Nodes)
                {
                    if (categoryNode.Checked)
                    {
                        yield return categoryNode.Text;
                    }
                }
            }
        }

        private IEnumerable<string> GetDepartmentCheckedNames()
        {
            foreach (TreeNode rootNode in treeDepartments.Nodes)
            {
                if (rootNode.Checked)
                {
                    yield return rootNode.Text;
                }
            }
        }

        public string GetDescription()
        {
            // Department names are always listed one by one, even when all are checked, unlike the
            // category and bin lines.
            var description = GetLocalizedString("DepartmentWord") + ": " + string.Join(",", GetDepartmentCheckedNames()) + Environment.NewLine;
            description += GetLocalizedString("CategoriesWord") + ": " + CheckedCategoryNamesCSV + Environment.NewLine;
            description += GetLocalizedString("BinsWord") + ": " + CheckedBinNamesCSV + Environment.NewLine;
            // With no system category chosen, -1 is cast to the enum, so the text is the enum's
            // formatting of -1.
            description += GetLocalizedString("SystemCategoryWord") + ": " + ((DictionarySource.SystemCategory)(SystemCategory ?? -1));
            return description;
        }

        private void SelectReconciliationByDepartmentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The handler ignores CloseReason, so closing through the title bar is refused too
            // while no bin is checked.
            if (multiBins.IsNoneItemsChecked)
            {
                MessageBox.Show(GetLocalizedString("PleaseSelectAtLeastOneBinWords"));
                e.Cancel = true;
            }
        }

        private void treeDepartments_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checked changes made in code report TreeViewAction.Unknown, so they skip the cascade
            // below and cannot re-trigger it, yet they still refresh OK at the end.
            if (e.Action != TreeViewAction.Unknown)
            {
                //update children nodes
                if (e.Node.Nodes.Count > 0)
                {
                    // Pushes the department's new state onto each of its categories.
                    foreach (TreeNode childNode in e.Node.Nodes)
                    {
                        childNode.Checked = e.Node.Checked;
                    }
                }
                else // node is a child node
                {
                    // A department without categories also lands here and returns early after
                    // updating OK, since it has no parent.
                    var parentNode = e.Node.Parent;
                    if (parentNode == null || parentNode.Checked == e.Node.Checked)
                    {
                        button2.Enabled = IsCheckedNodes();
                        return;
                    }

                    // Re-derives the department from its categories: it stays checked while at
                    // least one is. Example: three categories all checked, the user unchecks one
                    // and two remain, so the department stays checked; unchecking the last gives 0
                    // and unchecks it.
                    var numberOfCheckedChildren = 0;
                    foreach (TreeNode childNode in parentNode.Nodes)
                    {
                        if (childNode.Checked)
                        {
                            numberOfCheckedChildren++;
                        }
                    }
                    parentNode.Checked = numberOfCheckedChildren > 0;
                }
            }

            button2.Enabled = IsCheckedNodes();
        }

        /// <summary>
        /// Only department nodes are tested; clicking a category checks its department, so this
        /// covers any selection made by clicking.
        /// </summary>
        private bool IsCheckedNodes()
        {
            foreach (TreeNode rootNode in treeDepartments.Nodes)
            {
                if (rootNode.Checked)
                {
                    return true;
                }
            }
            return false;
        }

        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            treeDepartments.ExpandAll();
        }

        private void btnCollapseAll_Click(object sender, EventArgs e)
        {
            treeDepartments.CollapseAll();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            CheckAllChildNodes(true);
        }

        /// <summary>
        /// Clears SystemCategory first, so a plain select or deselect drops any devices or
        /// accessories choice; each Checked assignment raises AfterCheck with an unknown action,
        /// which only refreshes OK.
        /// </summary>
        private void CheckAllChildNodes(bool nodeChecked)
        {
            SystemCategory = null;
            foreach (TreeNode rootNode in treeDepartments.Nodes)
            {
                rootNode.Checked = nodeChecked;
                foreach (TreeNode node in rootNode.Nodes)
                {
                    node.Checked = nodeChecked;
                }
            }
        }

        private void btnDeselectAll_Click(object sender, EventArgs e)
        {
            CheckAllChildNodes(false);
        }

        private void btnSelectAllDevices_Click(object sender, EventArgs e)
        {
            CheckAllChildNodes(false);
            // Assigned after CheckAllChildNodes, which would otherwise reset it to null.
            SystemCategory = (int)ValnoLia.Documents.UI.Dictionaries.DictionarySource.SystemCategory.Assortment;
            SelectSystemCategory();
        }

        private void btnSelectAllAccessories_Click(object sender, EventArgs e)
        {
            CheckAllChildNodes(false);
            SystemCategory = (int)ValnoLia.Documents.UI.Dictionaries.DictionarySource.SystemCategory.Others;
            SelectSystemCategory();
        }

        void SelectSystemCategory()
        {
            // Rows of SystemCategories that match the chosen SystemCategory give the category IDs
            // to check.
            foreach (DataRowView rowView in new DataView(_dataSet.Tables["SystemCategories"],
                $"SystemCategory={SystemCategory}", string.Empty, DataViewRowState.OriginalRows))
            {
                // These unboxing casts need the columns to hold Int32 values.
                var categoryId = (int)rowView["CategoryID"];
                var categoryView = new DataView(_dataSet.Tables["Categories"],
                    $"CategoryID={categoryId}", string.Empty, DataViewRowState.OriginalRows);

                // A category with no Categories row, or whose department has no node, is skipped.
                if (categoryView.Count == 0)
                {
                    continue;
                }

                var departmentId = (int)categoryView[0].Row["departmentId"];

                var departmentIndex = treeDepartments.Nodes.IndexOfKey(departmentId.ToString());
                if (departmentIndex == -1)
                {
                    continue;
                }
                // Both Checked changes come from code, so no cascade runs and the department's
                // other categories stay unchecked.
                treeDepartments.Nodes[departmentIndex].Checked = true;

                var categoryIndex = treeDepartments.Nodes[departmentIndex].Nodes.IndexOfKey(categoryId.ToString());
                if (categoryIndex != -1)
                {
                    treeDepartments.Nodes[departmentIndex].Nodes[categoryIndex].Checked = true;
                }
            }
        }
    }
}
