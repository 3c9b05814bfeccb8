/*
 * Base list form that stacks a toolbar panel, a search panel, a splitter and a grid panel from top
 * to bottom. The grid allows no updates and is exposed as TheList. Derived forms supply the search
 * through StartSearch and can override ClearControlsTexts and DeleteSelectedGridRow. By default,
 * DeleteSelectedGridRow deletes every selected grid row. On load, outside the designer, the form
 * calls AddEventHandlers, which is empty in this class.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Infragistics.Win.UltraWinEditors;
using WW.Controls;
using ValnoLia.Client.Common;
using ValnoLia.Service.Contract;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Common;
using Infragistics.Win;

namespace WirelessClient
{
	/// <summary>
	/// Summary description for CWirelessBaseListForm.
	/// </summary>
	public class CWirelessBaseListForm : WirelessBaseForm
	{
		#region Private Variables
		protected System.Windows.Forms.Panel panel_Toolbar;
		protected System.Windows.Forms.Panel panel_Search;
        protected System.Windows.Forms.Panel panel_Grid;
        protected System.Windows.Forms.ImageList imageList;
        protected System.Windows.Forms.Splitter splitter1;
        protected Infragistics.Win.UltraWinGrid.UltraGrid dgList;
        private System.ComponentModel.IContainer components;
        #endregion
        #region Public Properties
        public Infragistics.Win.UltraWinGrid.UltraGrid TheList { get { return dgList; } }
        #endregion
        #region Constructor Methods
        public CWirelessBaseListForm()
		{
            InitializeComponent();            
		}

        /// <summary>
        /// The application client is passed on to WirelessBaseForm before the controls are built.
        /// </summary>
        public CWirelessBaseListForm( ApplicationClient applicationClient  ):base( applicationClient )
        {
            InitializeComponent();            
        }
        #endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CWirelessBaseListForm));
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(320274741);
            this.panel_Toolbar = new System.Windows.Forms.Panel();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panel_Search = new System.Windows.Forms.Panel();
            this.panel_Grid = new System.Windows.Forms.Panel();
            this.dgList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Name = "btnAccept";
            // 
            // panel_Toolbar
            // 
            this.panel_Toolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Toolbar.Location = new System.Drawing.Point(4, 4);
            this.panel_Toolbar.Name = "panel_Toolbar";
            this.panel_Toolbar.Size = new System.Drawing.Size(864, 28);
            this.panel_Toolbar.TabIndex = 0;
            // 
            // imageList
            // 
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel_Search
            // 
            this.panel_Search.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Search.DockPadding.Bottom = 14;
            this.panel_Search.DockPadding.Top = 14;
            this.panel_Search.Location = new System.Drawing.Point(4, 32);
            this.panel_Search.Name = "panel_Search";
            this.panel_Search.Size = new System.Drawing.Size(864, 110);
            this.panel_Search.TabIndex = 1;
            // 
            // panel_Grid
            // 
            this.panel_Grid.Controls.Add(this.dgList);
            this.panel_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Grid.Location = new System.Drawing.Point(4, 148);
            this.panel_Grid.Name = "panel_Grid";
            this.panel_Grid.Size = new System.Drawing.Size(864, 386);
            this.panel_Grid.TabIndex = 2;
            // 
            // dgList
            // 
            this.dgList.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.LightGray;
            appearance1.FontData.SizeInPoints = 8F;
            this.dgList.DisplayLayout.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.Color.SlateGray;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.Color.SlateGray;
            appearance2.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance2.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            appearance2.FontData.SizeInPoints = 9.25F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            this.dgList.DisplayLayout.CaptionAppearance = appearance2;
            this.dgList.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgList.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dgList.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.dgList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance3.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.dgList.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.dgList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgList.DisplayLayout.Override.NullText = "";
            appearance4.BackColor = System.Drawing.Color.AliceBlue;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgList.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.Ivory;
            appearance5.FontData.SizeInPoints = 8F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgList.DisplayLayout.Override.RowAppearance = appearance5;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.dgList.DisplayLayout.Override.RowSelectorAppearance = appearance6;
            this.dgList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgList.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Synchronized;
            appearance7.BackColor = System.Drawing.Color.LightSlateGray;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.dgList.DisplayLayout.Override.SelectedRowAppearance = appearance7;
            this.dgList.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgList.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance10.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance11;
            this.dgList.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgList.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueList1.Appearance = appearance12;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            valueListItem1.Appearance = appearance13;
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem1.DataValue = "Y";
            valueList1.ValueListItems.Add(valueListItem1);
            this.dgList.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
                                                                                               valueList1,
                                                                                               valueList2});
            this.dgList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgList.Location = new System.Drawing.Point(0, 0);
            this.dgList.Name = "dgList";
            this.dgList.Size = new System.Drawing.Size(864, 386);
            this.dgList.TabIndex = 45;
            this.dgList.Text = "Intentory Transfer Log Header";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(4, 142);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(864, 6);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // CWirelessBaseListForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(872, 538);
            this.Controls.Add(this.panel_Grid);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel_Search);
            this.Controls.Add(this.panel_Toolbar);
            this.DockPadding.All = 4;
            this.KeyPreview = true;
            this.Name = "CWirelessBaseListForm";
            this.Text = "CWirelessBaseListForm";
            this.Load += new System.EventHandler(this.CWirelessBaseListForm_Load);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.panel_Toolbar, 0);
            this.Controls.SetChildIndex(this.panel_Search, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            this.Controls.SetChildIndex(this.panel_Grid, 0);
            this.panel_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        #region Events
        private void button_Search_Click(object sender, System.EventArgs e)
        {
            StartSearch();
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Empty in this class; derived forms put their search here, and the search button handler
        /// calls it.
        /// </summary>
        protected virtual void StartSearch()
        {
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Selects and activates the first row so it becomes the current row. An empty grid is left
        /// as it is.
        /// </summary>
        private void Activate1stGridRow()
        {
            if (dgList.Rows.Count > 0)
            {
                UltraGridRow rowToSelect = (UltraGridRow)dgList.Rows.GetItem(0);
                rowToSelect.Selected = true;
                rowToSelect.Activate();
            }
        }
        private void button_ClearFields_Click(object sender, System.EventArgs e)
        {
            ClearControlsTexts(panel_Search);
        }
        /// <summary>
        /// Clears the text of each child that is not exactly a Button and has TabStop set, then
        /// descends into that child's own children. Subclasses of Button are still cleared. A
        /// SelectBox is cleared but its children are not visited. Controls with TabStop false are
        /// skipped together with all of their children.
        /// </summary>
        protected virtual void ClearControlsTexts(System.Windows.Forms.Control controlToClear)
        {
            string txts = "";
            foreach(System.Windows.Forms.Control control in controlToClear.Controls)
            {
                if(control.GetType() != typeof(System.Windows.Forms.Button) && control.TabStop == true)
                {
                    control.Text = "";
                    txts += control.Text;
                    if(control.Controls.Count > 0 && control.GetType() != typeof(WW.Controls.SelectBox) )
                        ClearControlsTexts(control);
                }
            }
        }
        protected void DeleteSelectedRows()
        {
            // Selected.Rows.All returns an array, so deleting rows does not disturb the loop. Each
            // selected row must have an "ID" cell that converts to an integer, or the conversion
            // throws before that row is deleted.
            foreach (UltraGridRow selRow in (object[])dgList.Selected.Rows.All)
            {
                int key1 = Convert.ToInt32(selRow.Cells["ID"].Value);
                selRow.Delete(true);
            }
        }
        private void CWirelessBaseListForm_Load(object sender, System.EventArgs e)
        {

            // In the designer the form skips runtime wiring, so nothing is attached while the form
            // is being edited.
            if (this.DesignMode == true)
                return;

            AddEventHandlers();
        }
        private void AddEventHandlers()
        {
        }
        #endregion
        #region Protected Methods
        /// <summary>
        /// Override point for derived forms; the default deletes all selected rows.
        /// </summary>
        protected virtual void  DeleteSelectedGridRow()
        {
            DeleteSelectedRows();
        }
        #endregion
    }
}
