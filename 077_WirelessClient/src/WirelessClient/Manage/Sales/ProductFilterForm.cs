/*
 * Shows a dialog that lets the user pick a filter from a tree built from two views of the given
 * WirelessDataSet: departments, categories and products under one branch, and carriers, groups and
 * service plans under the other. Each selection in the tree updates the ID fields, the type code
 * and the caption label. Callers read these through the public properties once Submit sets
 * DialogResult to OK. Only the dataset constructor builds the tree, because InitTree reads
 * m_dataset.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WW.Common.Data;

namespace WirelessClient.Manage.Sales {
    public class ProductFilterForm : WirelessBaseForm {

        #region Private options

        private Button btnSubmit;
        private TreeView treeView1;
        private Label labelSelection;
        private ImageList imageList;
        private System.ComponentModel.IContainer components;
        private WirelessDataSet m_dataset;
        /// <summary>
        /// Default captions for the root and the two branch nodes. The dataset constructor replaces
        /// them with non-empty localized strings.
        /// </summary>
        private string lblAll = "<All>";
        private string lblAllProducts = "<All Products>";
        private string lblAllServicePlans = "<All Service Plans>";

        /// <summary>
        /// -1 means no filter at this level. AfterSelect resets the IDs to -1 for levels above the
        /// selected node.
        /// </summary>
        private int m_categoryID = -1;
        private int m_departmentID = -1;
        private int m_productID = -1;
        /// <summary>
        /// Set to "P" when the selection is under the products branch, "S" under service plans, and
        /// "" at the root.
        /// </summary>
        private string m_type = "";

        #endregion Private options

        #region Constructors 

        /// <summary>
        /// Leaves m_dataset null and never calls InitTree, so the tree stays empty.
        /// </summary>
        public ProductFilterForm() {
            InitializeComponent();
        }

        public ProductFilterForm(WirelessDataSet dataset) {
            m_dataset = dataset;
            InitializeComponent();

            // Check for pre-defined messages
            string tmp = null;
            // Localization must run before InitTree, because the captions become node text there.
            tmp = GetLocalizedString("lblAll/");
            if (tmp != null && tmp != String.Empty) {
                lblAll = tmp;
            }
            tmp = GetLocalizedString("lblAllProducts/");
            if (tmp != null && tmp != String.Empty) {
                lblAllProducts = tmp;
            }
            tmp = GetLocalizedString("lblAllServicePlans/");
            if (tmp != null && tmp != String.Empty) {
                lblAllServicePlans = tmp;
            }
            InitTree();
            labelSelection.Text = lblAll;
        }

        #endregion Constructors 

        #region Dispose

        /// <summary>
        /// Disposes the designer container, which owns the ImageList, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion Dispose 

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductFilterForm));
            this.btnSubmit = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.labelSelection = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSubmit.Image = ((Image)(resources.GetObject("btnSubmit.Image")));
            this.btnSubmit.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSubmit.Location = new System.Drawing.Point(250, 32);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(96, 24);
            this.btnSubmit.TabIndex = 8;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)
                )
                ;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList;
            this.treeView1.Location = new System.Drawing.Point(0, 32);
            this.treeView1.Name = "treeView1";
            this.treeView1.PathSeparator = "^";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(248, 328);
            this.treeView1.TabIndex = 9;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            // 
            // labelSelection
            // 
            this.labelSelection.Location = new System.Drawing.Point(8, 8);
            this.labelSelection.Name = "labelSelection";
            this.labelSelection.Size = new System.Drawing.Size(336, 16);
            this.labelSelection.TabIndex = 10;
            // 
            // ProductFilterForm
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(354, 368);
            this.Controls.Add(this.labelSelection);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.btnSubmit);
            this.Name = "ProductFilterForm";
            this.ShowInTaskbar = false;
            this.Text = "Select Department/Category/Product";
            this.Controls.SetChildIndex(this.btnSubmit, 0);
            this.Controls.SetChildIndex(this.treeView1, 0);
            this.Controls.SetChildIndex(this.labelSelection, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Tags -1, -2 and -3 mark the root, products and service-plan nodes; AfterSelect tests for
        /// -2 and -3. Image indices 0 to 4 give each level its icon.
        /// </summary>
        private void InitTree() {
            treeView1.Nodes.Clear();
            TreeNode root = new TreeNode(lblAll, 0, 0);
            root.Tag = -1;
            treeView1.Nodes.Add(root);

            TreeNode p1 = new TreeNode(lblAllProducts, 3, 3);
            p1.Tag = -2;
            root.Nodes.Add(p1);

            TreeNode p2 = new TreeNode(lblAllServicePlans, 4, 4);
            p2.Tag = -3;
            root.Nodes.Add(p2);

            int lastdepartment = -1;
            int lastcategory = -1;
            TreeNode xnode = null;
            TreeNode cnode = null;
            TreeNode pnode = null;
            // Grouping depends on row order: a node is created only when the ID differs from the
            // previous row. For example, rows (D1,C1,P1), (D1,C1,P2), (D1,C2,null) give one D1
            // node, with C1 holding P1 and P2 and C2 left empty.
            for (int i=0;i<m_dataset.vw_DepartmentsCategoriesProducts.Count;i++) {
                DataRow row = m_dataset.vw_DepartmentsCategoriesProducts.Rows[i];
                if ((int)row["DepartmentID"] != lastdepartment) {
                    xnode = new TreeNode((string)row["DepartmentName"],1,1);
                    xnode.Tag = (int)row["DepartmentID"];
                    p1.Nodes.Add(xnode);
                    lastdepartment = (int)row["DepartmentID"];
                }
                // A row with a null CategoryID adds only its department, with no category or
                // product under it.
                if (row["CategoryID"] != DBNull.Value) {
                    if ((int)row["CategoryID"] != lastcategory) {
                        cnode = new TreeNode((string)row["CategoryName"],2,2);
                        cnode.Tag = (int)row["CategoryID"];
                        xnode.Nodes.Add(cnode);
                        lastcategory = (int)row["CategoryID"];
                    }
                    if (row["ProductID"] != DBNull.Value) {
                        pnode = new TreeNode((string)row["ProductName"],3,3);
                        pnode.Tag = (int)row["ProductID"];
                        cnode.Nodes.Add(pnode);
                    }
                }
            }

            // Resets the trackers so the second view starts fresh, reusing the same variables for
            // carriers and groups.
            lastdepartment = -1;
            lastcategory = -1;
            for (int i=0;i<m_dataset.vw_CarriersGroupsPlans.Count;i++) {
                DataRow row = m_dataset.vw_CarriersGroupsPlans.Rows[i];
                if ((int)row["CarrierID"] != lastdepartment) {
                    xnode = new TreeNode((string)row["CarrierName"],1,1);
                    xnode.Tag = (int)row["CarrierID"];
                    p2.Nodes.Add(xnode);
                    lastdepartment = (int)row["CarrierID"];
                }
                if (row["GroupID"] != DBNull.Value) {
                    if ((int)row["GroupID"] != lastcategory) {
                        cnode = new TreeNode((string)row["GroupName"],2,2);
                        cnode.Tag = (int)row["GroupID"];
                        xnode.Nodes.Add(cnode);
                        lastcategory = (int)row["GroupID"];
                    }
                    if (row["ServicePlanID"] != DBNull.Value) {
                        pnode = new TreeNode((string)row["ServicePlanName"],4,4);
                        pnode.Tag = (int)row["ServicePlanID"];
                        cnode.Nodes.Add(pnode);
                    }
                }
            }
            // Starts with the root selected, which means no filter.
            treeView1.SelectedNode = root;
        }

        #region Property Accessors

        /// <summary>
        /// CategoryID
        /// </summary>
        public int CategoryID {
            get { return m_categoryID; }
        }
 
        /// <summary>
        /// DepartmentID
        /// </summary>
        public int DepartmentID {
            get { return m_departmentID; }
        }

        /// <summary>
        /// ProductID
        /// </summary>
        public int ProductID {
            get { return m_productID; }
        }

        /// <summary>
        /// FilterString
        /// </summary>
        public string FilterString {
            // Returns the caption built in AfterSelect, not a query expression.
            get { return labelSelection.Text; }
        }

        /// <summary>
        /// Type
        /// </summary>
        public string Type {
            get { return m_type; }
        }

        #endregion Property Accessors
 
        #region Event Handlers

        /// <summary>
        /// Setting DialogResult closes a modally shown dialog with OK.
        /// </summary>
        private void btnSubmit_Click(object sender, System.EventArgs e) {
            DialogResult = DialogResult.OK;
        }

        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
            // The depth comes from the number of "^"-separated parts of FullPath: 1 is the root, 2
            // a branch, 3 a department or carrier, 4 a category or group, 5 a product or plan.
            string [] parts = treeView1.SelectedNode.FullPath.Split(treeView1.PathSeparator.ToCharArray());
            TreeNode parentNode = null;
            switch (parts.Length) {
                case 1:
                    labelSelection.Text = parts[0];
                    m_categoryID = m_departmentID = m_productID = -1;
                    break;
                case 2:
                    labelSelection.Text = parts[1];
                    m_categoryID = m_departmentID = m_productID = -1;
                    // At depth 2 the selected node is the branch itself, so its own tag decides
                    // the type.
                    parentNode = treeView1.SelectedNode;
                    break;
                case 3:
                    labelSelection.Text = parts[2];
                    m_categoryID = m_productID = -1;
                    // Under the service-plan branch, carrier, group and plan IDs are stored in the
                    // department, category and product fields.
                    m_departmentID = (int)treeView1.SelectedNode.Tag;
                    parentNode = treeView1.SelectedNode.Parent;
                    break;
                case 4:
                    // The branch caption in parts[1] is skipped, so a category shows as, for
                    // example, "Phones : Smartphones".
                    labelSelection.Text = parts[2] + " : " + parts[3];
                    m_productID = -1;
                    m_categoryID = (int)treeView1.SelectedNode.Tag;
                    m_departmentID = (int)treeView1.SelectedNode.Parent.Tag;
                    parentNode = treeView1.SelectedNode.Parent.Parent;
                    break;
                case 5:
                    labelSelection.Text = parts[2] + " : " + parts[3] + " : " + parts[4];
                    m_productID = (int)treeView1.SelectedNode.Tag;
                    m_categoryID = (int)treeView1.SelectedNode.Parent.Tag;
                    m_departmentID = (int)treeView1.SelectedNode.Parent.Parent.Tag;
                    parentNode = treeView1.SelectedNode.Parent.Parent.Parent;
                    break;
            }
            // parentNode stays null only at the root, which clears the type. At every deeper level
            // it is a branch node tagged -2 or -3.
            if (parentNode != null) {
                if ((int)parentNode.Tag == -2) {
                    m_type = "P";
                } else if ((int)parentNode.Tag == -3) {
                    m_type = "S";
                }
            } else {
                m_type = "";
            }
        }
        #endregion Event Handlers
    }
}
