/*
 * Lets the user browse and edit carriers through a tree on the left and an editor on the right.
 * The tree holds a CarrierDictionary root and its Carrier children. Choosing a single Carrier
 * shows carrierPage1 with a copy of that carrier; any other selection shows a description page in
 * the same panel. Before the selection moves, and on Cancel, the user is asked whether to save
 * pending changes from the page or the shared CopiedObjects store. Save runs the page's SaveData
 * and then refreshes the carrier dictionaries. A toolbar of create and delete actions is built
 * once, after the tree's data source changes, and its enabled states are re-checked after every
 * selection change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using Infragistics.Win.UltraWinToolbars;

using MelreVex.Cashes;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;

using WirelessClient;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	public class CarrierDictionaryForm : System.Windows.Forms.Form
	{
        // define create method name
        private const string _createCarrierActionMethodName = "CreateNew";
        /// <summary>
        /// Method names passed to ActionAttribute.GetActions: CreateNew is looked up on
        /// CarrierDictionary and Delete on Carrier.
        /// </summary>
        private const string _deleteCarrierActionMethodName = "Delete";
        /// <summary>
        /// Key of the only toolbar created in InitializeComponent; every lookup in Toolbars uses
        /// this key, so it must match that name.
        /// </summary>
        private const string _carrierActionToolBarName = "carrierActions";
        /// <summary>
        /// Set once the tools are created, so repeated DataSourceChanged events do not add
        /// duplicate tools.
        /// </summary>
        private bool _IsAlreadyInitCarrierActionToolBar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelExplorer;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panelItems;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private Infragistics.Win.Misc.UltraButton btnApply;
        /// <summary>
        /// Carrier editor; it shares panelItems with descriptionOfCarrier, both fill it, and only
        /// one is visible at a time.
        /// </summary>
        private CarrierPage carrierPage1;
        private ObjectTreeExplorer objectTreeExplorer1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelExplorer_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelExplorer_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelExplorer_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelExplorer_Toolbars_Dock_Area_Bottom;
        private LegentItem legendSystemType;
        private LegentItem legentItem1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Null until ShowDescription first creates it, and HideDescription tolerates that.
        /// </summary>
        private CarrierDicrionaryDescriptionPage descriptionOfCarrier;

        /// <summary>
        /// Takes the icon from the main application form, then limits the tree to CarrierDictionary
        /// and Carrier nodes. It also overrides the AutoExpandRoots = false from
        /// InitializeComponent and registers a filter on Carrier.IsActive with a default value of
        /// true.
        /// </summary>
        internal CarrierDictionaryForm()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            // fill icon
            this.Icon = ApplicationClient.ApplicationMainForm.Icon;

            // Both guards skip the runtime-only tree setup when the form is hosted by a designer.
            if (this.DesignMode)
            {
                return;
            }

            if (this.Site != null || this.DesignMode)
            {
                return;
            }

            // now create a tree object explorer
            objectTreeExplorer1.AllowedTypes.AddRange(
                new string[]{
                                typeof(CarrierDictionary).FullName,
                                typeof(Carrier).FullName
                            });

            // Auto expand carriers
            objectTreeExplorer1.AutoExpandRoots = true;

            // set filter in object tree
            FilterCarrierActive filter = new FilterCarrierActive();
            filter.DefaultValue = true;

            objectTreeExplorer1.SetCustomFilter(filter,
                typeof(Carrier).FullName,
                "IsActive");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout: a bottom bar with two legends and the OK, Cancel and Apply buttons,
        /// an explorer panel docked left with a locked toolbar at its top, a splitter, and
        /// panelItems. panelItems holds the hidden carrierPage1 and later the description page. The
        /// form's controls are added fill-first, so panelItems takes only the space left by the
        /// docked panels.
        /// </summary>
        private void InitializeComponent()
        {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CarrierDictionaryForm));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(_carrierActionToolBarName);
            this.panel1 = new System.Windows.Forms.Panel();
            this.legentItem1 = new MelreVex.Wireless.UIP.LegentItem();
            this.legendSystemType = new MelreVex.Wireless.UIP.LegentItem();
            this.btnApply = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.panelExplorer = new System.Windows.Forms.Panel();
            this.objectTreeExplorer1 = new MelreVex.Wireless.UIP.ObjectTreeExplorer();
            this._panelExplorer_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panelExplorer_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelExplorer_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelExplorer_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelItems = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panelExplorer.SuspendLayout();
            this.carrierPage1 = new MelreVex.Wireless.UIP.ServicePlanManagements.CarrierPage();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.legentItem1);
            this.panel1.Controls.Add(this.legendSystemType);
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 354);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(724, 40);
            this.panel1.TabIndex = 0;
            // 
            // legentItem1
            // 
            this.legentItem1.LegendColor = System.Drawing.Color.Gray;
            this.legentItem1.LegendText = "Inactive";
            this.legentItem1.Location = new System.Drawing.Point(74, 11);
            this.legentItem1.Name = "legentItem1";
            this.legentItem1.Size = new System.Drawing.Size(62, 16);
            this.legentItem1.TabIndex = 11;
            this.legentItem1.TabStop = false;
            // 
            // legendSystemType
            // 
            this.legendSystemType.LegendColor = System.Drawing.Color.Green;
            this.legendSystemType.LegendText = "System";
            this.legendSystemType.Location = new System.Drawing.Point(4, 11);
            this.legendSystemType.Name = "legendSystemType";
            this.legendSystemType.Size = new System.Drawing.Size(62, 16);
            this.legendSystemType.TabIndex = 10;
            this.legendSystemType.TabStop = false;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.btnApply.Appearance = appearance1;
            this.btnApply.Location = new System.Drawing.Point(636, 6);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(82, 24);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            this.btnApply.SupportThemes = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.btnCancel.Appearance = appearance2;
            this.btnCancel.Location = new System.Drawing.Point(548, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.SupportThemes = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.btnOK.Appearance = appearance3;
            this.btnOK.Location = new System.Drawing.Point(460, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.SupportThemes = false;
            // 
            // panelExplorer
            // 
            this.panelExplorer.Controls.Add(this.objectTreeExplorer1);
            this.panelExplorer.Controls.Add(this._panelExplorer_Toolbars_Dock_Area_Left);
            this.panelExplorer.Controls.Add(this._panelExplorer_Toolbars_Dock_Area_Right);
            this.panelExplorer.Controls.Add(this._panelExplorer_Toolbars_Dock_Area_Top);
            this.panelExplorer.Controls.Add(this._panelExplorer_Toolbars_Dock_Area_Bottom);
            this.panelExplorer.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelExplorer.Location = new System.Drawing.Point(0, 0);
            this.panelExplorer.Name = "panelExplorer";
            this.panelExplorer.Size = new System.Drawing.Size(252, 354);
            this.panelExplorer.TabIndex = 1;
            // 
            // objectTreeExplorer1
            // 
            this.objectTreeExplorer1.AutoExpandRoots = false;
            this.objectTreeExplorer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectTreeExplorer1.Location = new System.Drawing.Point(0, 18);
            this.objectTreeExplorer1.Name = "objectTreeExplorer1";
            this.objectTreeExplorer1.SelectedObject = null;
            this.objectTreeExplorer1.Size = new System.Drawing.Size(252, 336);
            this.objectTreeExplorer1.TabIndex = 0;
            this.objectTreeExplorer1.BeforeNavigatorSelectedObjectChanged += new MelreVex.Wireless.UIP.SelectedObjectChangedHandler(this.objectTreeExplorer1_BeforeNavigatorSelectedObjectChanged);
            this.objectTreeExplorer1.DataSourceChanged += new System.EventHandler(objectTreeExplorer1_DataSourceChanged);
            this.objectTreeExplorer1.AfterNavigatorSelectedObjectChanged += new MelreVex.Wireless.UIP.SelectedObjectChangedHandler(this.objectTreeExplorer1_NavigatorSelectedObjectChanged);
            // 
            // _panelExplorer_Toolbars_Dock_Area_Left
            // 
            this._panelExplorer_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelExplorer_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._panelExplorer_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panelExplorer_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelExplorer_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 18);
            this._panelExplorer_Toolbars_Dock_Area_Left.Name = "_panelExplorer_Toolbars_Dock_Area_Left";
            this._panelExplorer_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 336);
            this._panelExplorer_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this.panelExplorer;
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "carrierActions";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _panelExplorer_Toolbars_Dock_Area_Right
            // 
            this._panelExplorer_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelExplorer_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._panelExplorer_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panelExplorer_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelExplorer_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(252, 18);
            this._panelExplorer_Toolbars_Dock_Area_Right.Name = "_panelExplorer_Toolbars_Dock_Area_Right";
            this._panelExplorer_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 336);
            this._panelExplorer_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _panelExplorer_Toolbars_Dock_Area_Top
            // 
            this._panelExplorer_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelExplorer_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._panelExplorer_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panelExplorer_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelExplorer_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panelExplorer_Toolbars_Dock_Area_Top.Name = "_panelExplorer_Toolbars_Dock_Area_Top";
            this._panelExplorer_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(252, 18);
            this._panelExplorer_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _panelExplorer_Toolbars_Dock_Area_Bottom
            // 
            this._panelExplorer_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelExplorer_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._panelExplorer_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panelExplorer_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelExplorer_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 354);
            this._panelExplorer_Toolbars_Dock_Area_Bottom.Name = "_panelExplorer_Toolbars_Dock_Area_Bottom";
            this._panelExplorer_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(252, 0);
            this._panelExplorer_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Gray;
            this.splitter1.Location = new System.Drawing.Point(252, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(6, 354);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // panelItems
            // 
            this.panelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelItems.Location = new System.Drawing.Point(258, 0);
            this.panelItems.Name = "panelItems";
            this.panelItems.Size = new System.Drawing.Size(466, 354);
            this.panelItems.TabIndex = 3;
            // 
            // carrierPage1
            // 
            this.carrierPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.carrierPage1.Visible = false;
            this.panelItems.Controls.Add(carrierPage1);
            // 
            // CarrierDictionaryForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.Size = new System.Drawing.Size(782, 563);
            this.MinimumSize = new System.Drawing.Size(782, 563);
            this.Controls.Add(this.panelItems);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelExplorer);
            this.Controls.Add(this.panel1);
            this.Name = "CarrierDictionaryForm";
            this.Text = "Carriers";
            this.Load += new System.EventHandler(this.CarrierDictionaryForm_Load);
            this.Closed += new System.EventHandler(this.CarrierDictionaryForm_Closed);
            this.panel1.ResumeLayout(false);
            this.panelExplorer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Data stuff

        /// <summary>
        /// occured when form is loaded
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void CarrierDictionaryForm_Load(object sender, EventArgs e)
        {
            // Uses the same designer guard as the constructor. At run time a new CarrierDictionary
            // becomes the tree's root object before the tree is expanded and the description page
            // is shown.
            if (this.DesignMode || this.Site != null)
            {
                return;
            }

            // init 
            CarrierDictionary dictionary = new CarrierDictionary();

            // refresh object tree
            objectTreeExplorer1.SelectedObject = dictionary;

            UserForms.ApplyDefault(this);

            // expand tree
            objectTreeExplorer1.ExpandAll();

            // show description page
            ShowDescription();
        }

        /// <summary>
        /// The first call creates the page, adds it to panelItems and docks it to fill; later calls
        /// only show the existing instance.
        /// </summary>
        public void ShowDescription()
        {
            if (descriptionOfCarrier == null)
            {
                descriptionOfCarrier = new CarrierDicrionaryDescriptionPage();
                panelItems.Controls.Add(descriptionOfCarrier);
                descriptionOfCarrier.Dock = DockStyle.Fill;
            }

            descriptionOfCarrier.Show();
        }

        /// <summary>
        /// Does nothing if the page was never created.
        /// </summary>
        public void HideDescription()
        {
            if (descriptionOfCarrier == null)
            {
                return;
            }

            descriptionOfCarrier.Hide();
        }

        /// <summary>
        /// occured when selected object is changed in the explorer
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void objectTreeExplorer1_NavigatorSelectedObjectChanged(object sender, SelectedObjectEventArgs e)
        {
            // The finally block re-evaluates the toolbar's enabled states and restores the cursor
            // even if showing a page throws.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Only a single selected Carrier opens the editor. No selection, several
                // selections, or the dictionary node show the description page instead.
                if ((e.SelectedObjects != null) && (e.SelectedObjects.Length == 1))
				{
                    // check object is a Carrier object
                    if ((e.SelectedObjects[0] as Carrier) != null)
                    {
                        // The description is hidden before the editor is shown because both fill
                        // panelItems. The page receives a Copy of the carrier, so edits do not
                        // reach the tree's object until SaveData.
                        HideDescription();
                        if (!carrierPage1.Visible)
                        {
                            carrierPage1.Show();
                        }

                        // display carrier data in the page
                        carrierPage1.SelectedCarrier = ((Carrier)e.SelectedObjects[0]).Copy();
                    }
                    else
                    {
                        carrierPage1.Hide();

                        ShowDescription();
                    }
                }
				else
                {
                    carrierPage1.Hide();
                    ShowDescription();
				}
            }
            finally 
            {
                CheckCustomActionAllowed();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// occured when Apply button is clicked
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // save data
            this.Save();
        }

        /// <summary>
        /// occured when OK button is clicked
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // save data
            if(this.Save())
            {
                // hide the dialog
                this.Close();                
            }
        }

        /// <summary>
        /// save data and refresh the explorer
        /// </summary>
        /// <returns></returns>
        private bool Save()
        {
            // Returns true only when SaveData reports success and the dictionaries are refreshed.
            // A false from SaveData returns false silently, while any exception is shown in a
            // message box and also yields false.
            try
            {
                // save data on the page
                if (carrierPage1.SaveData())
                {
                    // update carrier dictionaries
                    ServicePlanManager.Instance.UpdateCarrierDictionaries();
                   
                    // save success
                    return true;
                }
            }
            catch (Exception ex)
            {
                // may be bussiness exception so show message to user
                MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //save data was failed
            return false;
        }

        /// <summary>
        /// Occured before selected object in the navigator is changed
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void objectTreeExplorer1_BeforeNavigatorSelectedObjectChanged(object sender, SelectedObjectEventArgs e)
        {
            // Runs before the tree selection moves, and only when a single object is the target.
            // If the page or CopiedObjects has unsaved changes, the user is asked whether to save.
            if ((e.SelectedObjects != null) && (e.SelectedObjects.Length == 1))
            {
                if (carrierPage1.IsHasChanges || CopiedObjects.System.IsHasChanges())
                {
                    DialogResult res = MessageBox.Show(
                        this,
                        ResManager.GetString(ResourceMessage.ConfirmSaveChanging),
                        ResManager.DefaultMessageCaption,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    switch (res)
                    {
                        case DialogResult.Yes:
                            // A failed save sets e.Cancel, so the selection stays and the copied
                            // changes are kept.
                            if (!Save())
                            {
                                // some errors were occured so can not close the form
                                e.Cancel = true;
                                return;
                            }

                            break;
                        // No, and any other result, fall through to the Reset below, which
                        // discards the pending copied changes.
                        case DialogResult.No:
                            break;
                        default:
                            break;
                    }
                }

                // clear copyied objects
                CopiedObjects.System.Reset();
            }
        }

        /// <summary>
        /// btnCancel was click
        /// </summary>
        /// <param name="sender">object which is raised this event</param>
        /// <param name="e">data</param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Yes saves and keeps the form open if saving fails. Cancel returns with the changes
            // intact. No falls through, discarding the copied changes and closing.
            if (carrierPage1.IsHasChanges || CopiedObjects.System.IsHasChanges())
            {
                DialogResult res = MessageBox.Show(this, ResManager.GetString(ResourceMessage.ConfirmSaveChanging), ResManager.DefaultMessageCaption, 
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (res)
                {
                    case DialogResult.Yes:
                        if (!this.Save())
                        {
                            // some errors were occured so can not close the form
                            return;
                        }
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }

            //clear copyied objects
            CopiedObjects.System.Reset();

            // Closing raises Closed, whose handler resets CopiedObjects again.
            this.Close();
        }

        /// <summary>
        /// form is closed
        /// </summary>
        /// <param name="sender">object which raised this event</param>
        /// <param name="e">data</param>
        private void CarrierDictionaryForm_Closed(object sender, System.EventArgs e)
        {
            // Runs on every way of closing, including OK and the window's close box, which do not
            // pass through btnCancel_Click.
            CopiedObjects.System.Reset();
        }

        #endregion

        #region Action stuff

        /// <summary>
        /// initialize tool bar
        /// </summary>
        private void InitCarrierActionToolBar()
        {
            if (_IsAlreadyInitCarrierActionToolBar )
            {
               return;
            }

            // Create is bound to the tree's current root as its fixed source. Delete gets
            // Type.Missing as a marker, meaning it acts on the navigator selection at the time of
            // the click.
            ActionAttribute createCarrierAction = ActionAttribute.GetActions(typeof(CarrierDictionary), _createCarrierActionMethodName);
            ActionAttribute deleteCarrierAction = ActionAttribute.GetActions(typeof(Carrier), _deleteCarrierActionMethodName);            

            ActionData mainData = new ActionData(createCarrierAction, objectTreeExplorer1.SelectedObject);
            ActionData childData = new ActionData(deleteCarrierAction, Type.Missing);

            // The flag is set in finally, so later calls return early even if creating the tools
            // threw.
            try
            {
                ultraToolbarsManager1.BeginUpdate();
                UltraToolBarHelper.CreateToolFrom(ultraToolbarsManager1.Toolbars[_carrierActionToolBarName], mainData);
                UltraToolBarHelper.CreateToolFrom(ultraToolbarsManager1.Toolbars[_carrierActionToolBarName], childData);
            }
            finally
            {
                _IsAlreadyInitCarrierActionToolBar = true;
                ultraToolbarsManager1.EndUpdate();
            }
        }

        /// <summary>
        /// Checks if the datasource enables the action desclared in the ActionAttribute and
        /// sets the  SharedProps.Enabled accordingly
        /// </summary>
        private void CheckCustomActionAllowed()
        {
            // Each tool's Tag is cast to ActionData, so every tool on this toolbar must carry one.
            // Tools with the Type.Missing marker are checked against the current navigator
            // selection, and the others against their stored source. A tool whose action has no
            // allowed method keeps its current Enabled state.
            foreach (ToolBase tool in ultraToolbarsManager1.Toolbars[_carrierActionToolBarName].Tools)
            {
                ActionData data = (ActionData)tool.SharedProps.Tag;

                if (data.Source.Equals(Type.Missing))
                {
                    if (data.Action.HasAllowedMethod)
                    {
                        tool.SharedProps.Enabled = data.Action.FireAllowed(objectTreeExplorer1.NavigatorSelectedObjects);
                    }

                    continue;
                }

                if (data.Action.HasAllowedMethod)
                {
                    tool.SharedProps.Enabled = data.Action.FireAllowed(data.Source);
                }
            }
        }

        private void objectTreeExplorer1_DataSourceChanged(object sender, EventArgs e)
        {
            // BeginInvoke queues the toolbar creation on the form's message loop, so it runs after
            // this event handler returns rather than inside it.
            this.BeginInvoke(new System.Threading.ThreadStart(InitCarrierActionToolBar));
        }
        #endregion

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Tools without ActionData are ignored. As in CheckCustomActionAllowed, the
            // Type.Missing marker sends the action to the current navigator selection instead of a
            // stored source.
            if (e.Tool.SharedProps.Tag is ActionData)
            {
                ActionData data = (ActionData)e.Tool.SharedProps.Tag;

                if (data.Source.Equals(Type.Missing))
                {
                    ActionAttribute.FireAction(data.Action, objectTreeExplorer1.NavigatorSelectedObjects);
                    return;
                }

                ActionAttribute.FireAction(data.Action, data.Source);
            }
        }
    }
}
