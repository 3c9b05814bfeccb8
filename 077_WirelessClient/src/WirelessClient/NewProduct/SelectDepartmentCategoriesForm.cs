/*
 * Shows a modal dialog with departments and their categories as a two-level checkbox tree.
 * Categories whose IDs are in the supplied SelectBox's Tag list start checked. On Select, the
 * checked category names go to the box's Text and the checked IDs go to its Tag. The AfterCheck
 * handler keeps department and category check states in step and enables Select only while some
 * department is checked. A flag set by the collapse button cancels the next close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WW.Controls;

namespace WirelessClient.NewProduct
{
    public class SelectDepartmentCategoriesForm : ValnoLia.Localization.LocalizationFormBase
    {
        /// <summary>
        /// Private copy of the department table, filled by FillDataLists before the constructor
        /// builds the tree.
        /// </summary>
        private DataTable _departments;
        private readonly SelectBox _sbxCategory;
        /// <summary>
        /// Set by the collapse button and cleared by the Closing handler, which cancels one close
        /// while it is set.
        /// </summary>
        private bool _collapseClicked;

        private readonly IContainer components;
        private Button _btnSelect;
        private TreeView _treeDepartments;
        private Button _btnExpandAll;
        private Button _btnCollapseAll;
        private Button _btnSelectAll;
        private Button _btnDeselectAll;

        /// <summary>
        /// sbxCategory may be null; then nothing starts checked and Select writes nothing back.
        /// </summary>
        public SelectDepartmentCategoriesForm(SelectBox sbxCategory)
        {
            _sbxCategory = sbxCategory;
            InitializeComponent();

            if (!DesignMode)
            {
                FillDataLists();
            }

            _treeDepartments.BeginUpdate();
            _treeDepartments.CheckBoxes = true;

            foreach (DataRow departmentRow in _departments.Rows)
            {
                // Lists only the original row versions, so category rows added since the dataset
                // last accepted changes are not shown.
                var dvCategories = new DataView(ApplicationClient.dataset.ps_Categories,
                                                "DepartmentCode=" + departmentRow["ID"],
                                                "",
                                                DataViewRowState.OriginalRows);

                // A department with no categories gets no node at all.
                if (dvCategories.Count == 0)
                {
                    continue;
                }
                // Node Name holds the row ID and Text holds the display name, so CheckedCategories
                // yields IDs and GetCategoryCheckedNames yields names.
                var departmentNode = _treeDepartments.Nodes.Add(departmentRow["ID"].ToString(), departmentRow["DepartmentName"].ToString());

                foreach (DataRowView categoryRow in dvCategories)
                {
                    var categoryNode = departmentNode.Nodes.Add(categoryRow["ID"].ToString(), categoryRow["CategoryName"].ToString());

                    // The box's Tag is read as a List<string> of category IDs, the same form
                    // btnSelect_Click stores there.
                    if (_sbxCategory?.Tag != null && ((List<string>)(_sbxCategory.Tag)).Contains(categoryRow["ID"].ToString()))
                    {
                        categoryNode.Checked = true;
                        // Setting Checked from code raises AfterCheck with an Unknown action,
                        // which the handler does not cascade, so the department's other categories
                        // stay unchecked.
                        departmentNode.Checked = true;
                    }
                }

                // Enables Select if at least one department started checked.
                if (!_btnSelect.Enabled && departmentNode.Checked)
                {
                    _btnSelect.Enabled = true;
                }
            }

            _treeDepartments.EndUpdate();
        }

        private void FillDataLists()
        {
            // A configuration flag chooses between the store-scoped department table and the full
            // one.
            _departments = Convert.ToBoolean(MelreVex.Wireless.Client.Config.GetConfigurationParameter("Product.MasterAgentSolution")) 
                ? ApplicationClient.dataset.ps_DepartmentsByStore.Copy() 
                : ApplicationClient.dataset.ps_Departments.Copy();
        }

        private List<string> CheckedCategories
        {
            get
            {
                var result = new List<string>();

                foreach (TreeNode parentNode in _treeDepartments.Nodes)
                {
                    foreach (TreeNode node in parentNode.Nodes)
                    {
                        if (node.Checked)
                        {
                            result.Add(node.Name);
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Returns null when every category is checked; otherwise returns the checked IDs joined by
        /// commas. For example, with five categories and IDs 3 and 7 checked, the result is "3,7".
        /// </summary>
        public string CheckedCategoriesCsv => _treeDepartments.Nodes.Cast<TreeNode>().SelectMany(parentNode => parentNode.Nodes.Cast<TreeNode>(), (parentNode, node) => node).Count() != CheckedCategories.Count ? string.Join(",", CheckedCategories) : null;

        public string CheckedCategoriesNamesCsv
        {
            get
            {
                // Shows "<All>" when the checked count equals the total category count, matching
                // the null case of CheckedCategoriesCsv.
                return _treeDepartments.Nodes.Cast<TreeNode>().SelectMany(parentNode => parentNode.Nodes.Cast<TreeNode>(), (parentNode, node) => node).Count() != CheckedCategories.Count 
                    ? string.Join(",", GetCategoryCheckedNames()) 
                    : "<All>";
            }
        }

        private IEnumerable<string> GetCategoryCheckedNames()
        {
            foreach (TreeNode parentNode in _treeDepartments.Nodes)
            {
                foreach (TreeNode node in parentNode.Nodes)
                {
                    if (node.Checked)
                    {
                        yield return node.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Only user clicks cascade, which also keeps the handler's own Checked assignments from
        /// recursing. Clicking a department copies its state to all its categories. Clicking a
        /// category sets its department to checked when at least one sibling is checked. For
        /// example, unchecking the last checked category gives a count of 0 and unchecks the
        /// department.
        /// </summary>
        private void treeDepartments_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    foreach (TreeNode subNode in e.Node.Nodes)
                    {
                        subNode.Checked = e.Node.Checked;
                    }
                }
                else
                {
                    var parentNode = e.Node.Parent;
                    // Returns before the Select button update when the department already matches
                    // the clicked category.
                    if (parentNode == null || parentNode.Checked == e.Node.Checked)
                    {
                        return;
                    }
                    
                    var checkedSubNodeCount = 0;
                    foreach (TreeNode subNode in parentNode.Nodes)
                    {
                        if (subNode.Checked)
                        {
                            checkedSubNodeCount++;
                        }
                    }

                    parentNode.Checked = checkedSubNodeCount > 0;
                }
            }

            _btnSelect.Enabled = IsCheckedNodes();
        }

        /// <summary>
        /// Checks only department nodes, which AfterCheck keeps checked whenever any of their
        /// categories is.
        /// </summary>
        private bool IsCheckedNodes() => _treeDepartments.Nodes.Cast<TreeNode>().Any(node => node.Checked);

        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            _treeDepartments.BeginUpdate();
            _treeDepartments.ExpandAll();
            _treeDepartments.EndUpdate();
        }

        /// <summary>
        /// The button carries a Cancel DialogResult, which would close this modal dialog, so the
        /// flag lets the Closing handler cancel that close.
        /// </summary>
        private void btnCollapseAll_Click(object sender, EventArgs e)
        {
            _collapseClicked = true;

            _treeDepartments.BeginUpdate();
            _treeDepartments.CollapseAll();
            _treeDepartments.EndUpdate();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            CheckAllChildNodes(true);
        }

        /// <summary>
        /// These code-driven changes raise AfterCheck without cascading, but each one still
        /// refreshes the Select button state.
        /// </summary>
        private void CheckAllChildNodes(bool nodeChecked)
        {
            foreach (TreeNode node in _treeDepartments.Nodes)
            {
                node.Checked = nodeChecked;
                foreach (TreeNode subNode in node.Nodes)
                {
                    subNode.Checked = nodeChecked;
                }
            }
        }

        private void btnDeselectAll_Click(object sender, EventArgs e)
        {
            CheckAllChildNodes(false);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (_sbxCategory != null && _btnSelect.Enabled)
            {
                _sbxCategory.Text = CheckedCategoriesNamesCsv;
                // Stores a new list of checked category IDs, which the constructor reads back the
                // next time the dialog opens for this box.
                _sbxCategory.Tag = CheckedCategories;
            }
            
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._btnSelect = new System.Windows.Forms.Button();
            this._treeDepartments = new System.Windows.Forms.TreeView();
            this._btnExpandAll = new System.Windows.Forms.Button();
            this._btnCollapseAll = new System.Windows.Forms.Button();
            this._btnSelectAll = new System.Windows.Forms.Button();
            this._btnDeselectAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _btnSelect
            // 
            this._btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnSelect.Enabled = false;
            this._btnSelect.Location = new System.Drawing.Point(392, 501);
            this._btnSelect.Name = "_btnSelect";
            this._btnSelect.Size = new System.Drawing.Size(75, 23);
            this._btnSelect.TabIndex = 31;
            this._btnSelect.Text = "&Select";
            this._btnSelect.UseVisualStyleBackColor = true;
            this._btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // _treeDepartments
            // 
            this._treeDepartments.Location = new System.Drawing.Point(12, 12);
            this._treeDepartments.Name = "_treeDepartments";
            this._treeDepartments.Size = new System.Drawing.Size(455, 454);
            this._treeDepartments.TabIndex = 37;
            this._treeDepartments.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeDepartments_AfterCheck);
            this._treeDepartments.BeforeCollapse += new TreeViewCancelEventHandler(this.TreeDepartments_BeforeCollapse);
            // 
            // _btnExpandAll
            // 
            this._btnExpandAll.Location = new System.Drawing.Point(12, 472);
            this._btnExpandAll.Name = "_btnExpandAll";
            this._btnExpandAll.Size = new System.Drawing.Size(100, 23);
            this._btnExpandAll.TabIndex = 38;
            this._btnExpandAll.Text = "Expand all";
            this._btnExpandAll.UseVisualStyleBackColor = true;
            this._btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // _btnCollapseAll
            // 
            this._btnCollapseAll.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCollapseAll.Location = new System.Drawing.Point(118, 472);
            this._btnCollapseAll.Name = "_btnCollapseAll";
            this._btnCollapseAll.Size = new System.Drawing.Size(110, 23);
            this._btnCollapseAll.TabIndex = 39;
            this._btnCollapseAll.Text = "Collapse all";
            this._btnCollapseAll.UseVisualStyleBackColor = true;
            this._btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
            // 
            // _btnSelectAll
            // 
            this._btnSelectAll.Location = new System.Drawing.Point(234, 472);
            this._btnSelectAll.Name = "_btnSelectAll";
            this._btnSelectAll.Size = new System.Drawing.Size(113, 23);
            this._btnSelectAll.TabIndex = 40;
            this._btnSelectAll.Text = "Select all";
            this._btnSelectAll.UseVisualStyleBackColor = true;
            this._btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // _btnDeselectAll
            // 
            this._btnDeselectAll.Location = new System.Drawing.Point(353, 472);
            this._btnDeselectAll.Name = "_btnDeselectAll";
            this._btnDeselectAll.Size = new System.Drawing.Size(114, 23);
            this._btnDeselectAll.TabIndex = 41;
            this._btnDeselectAll.Text = "Deselect all";
            this._btnDeselectAll.UseVisualStyleBackColor = true;
            this._btnDeselectAll.Click += new System.EventHandler(this.btnDeselectAll_Click);
            // 
            // SelectDepartmentCategoriesForm
            // 
            this.AcceptButton = this._btnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 533);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.Controls.Add(this._btnDeselectAll);
            this.Controls.Add(this._btnSelectAll);
            this.Controls.Add(this._btnCollapseAll);
            this.Controls.Add(this._btnExpandAll);
            this.Controls.Add(this._treeDepartments);
            this.Controls.Add(this._btnSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDepartmentCategoriesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Department/Category";
            this.ResumeLayout(false);
            this.Closing += new CancelEventHandler(SelectDepartmentCategoriesForm_Closing);

        }

        /// <summary>
        /// Cancels exactly one close after Collapse all, then clears the flag so later closes go
        /// through.
        /// </summary>
        private void SelectDepartmentCategoriesForm_Closing(object sender, CancelEventArgs e)
        {
            if (!_collapseClicked)
            {
                return;
            }

            e.Cancel = true;
            _collapseClicked = false;
        }

        private void TreeDepartments_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// KeyPreview lets the form see Escape before the focused control does.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
