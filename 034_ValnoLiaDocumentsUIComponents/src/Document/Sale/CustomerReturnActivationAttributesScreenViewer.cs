/*
 * A viewer shown inside the dialog for the activation-cancel document, made of a details grid
 * bound to Activations and an OK/Cancel bar. On load it sets the host form's caption and window
 * buttons. It limits the cancel date to today unless a configuration flag allows later dates,
 * attaches a hidden date editor to CancelDate and caps Reason at 1000 characters. The first time
 * the grid receives focus, it activates the first row's Reason cell in edit mode. The OK button's
 * enabled state is bound to the document's Interface.OKEnabled member.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using ValnoLia.Documents.Contract;
using ValnoLia.Documents.Contract.Sale;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using ValnoLia.Documents.UI.Components.Document.Control;

namespace ValnoLia.Documents.UI.Components.Document.Sale
{
    public class CustomerReturnActivationAttributesScreenViewer : OrdinaryViewerBase
    {
        const string ReasonCancellationCodesList = "ReasonCancellationCodes";
        const string ActivationAttributesBandKey = "Activations_ActivationAttributes";
        private IContainer components;
        private OKCancelRegularControl okCancelControl;
        private DetailsGridControl activationsGridControl;
        private Infragistics.Win.UltraWinCalcManager.UltraCalcManager calcManager;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cancelDate;



        public CustomerReturnActivationAttributesScreenViewer()
        {
            InitializeComponent();
        }

        private void CustomerReturnActivationAttributesScreenViewer_Load(object sender, EventArgs e)
        {
            try
            {
                // Skips runtime setup when the control is hosted in the designer.
                if (this.DesignMode)
                    return;

                this.Form.Text = GetLocalizedString("ActivationCancellingWords");
                this.Form.StartPosition = FormStartPosition.CenterParent;
                this.Form.MinimizeBox = false;
                this.Form.MaximizeBox = false;
                this.Form.ControlBox = false;

                // Unless the flag is true, the latest allowed value is tomorrow at midnight minus
                // one minute, which is today at 23:59.
                if (!(bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.CancelDateBiggerToday"))
                    cancelDate.MaxDate = DateTime.Today.AddDays(1).AddMinutes(-1);
                
                // The editor itself stays hidden; the grid uses it for CancelDate cells, so the
                // MaxDate set above applies there.
                this.Grid.DisplayLayout.Bands[0].Columns["CancelDate"].EditorControl = cancelDate;
                this.Grid.DisplayLayout.Bands[0].Columns["Reason"].MaxLength = 1000;
             
                FormBase.SetGridStylePOS(this.Grid);

                // The handler is attached before Focus, so this focus call already triggers it.
                this.Grid.Enter += new EventHandler(Grid_Enter); 
                this.Grid.Focus();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        private void Grid_Enter(object sender, EventArgs e)
        {
            // Unsubscribes first so the jump to Reason happens only on the first entry, not on
            // every later return to the grid.
            this.Grid.Enter -= new EventHandler(Grid_Enter);
            this.Grid.ActiveCell = this.Grid.Rows[0].Cells["Reason"];
            this.Grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

        }

        /// <summary>
        /// Loading is never cancelled by this viewer.
        /// </summary>
        public override void OnAfterLoadDocument(ref bool IsCancel)
        {            
            IsCancel = false;
        }

        protected CustomerReturnActivationAttributesScreenDocumentSchema Document
        {
            get
            {
                // Yields null if the base document is of another type.
                return base.Document as CustomerReturnActivationAttributesScreenDocumentSchema;
            }
        }

        DetailsGridBase Grid
        {
            get
            {
                // The inner grid used for column layout, styling and focus.
                return this.activationsGridControl.GridControl;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The calc manager is created in components, so Dispose releases it along with the
        /// container.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okCancelControl = new ValnoLia.Documents.UI.Components.Document.Control.OKCancelRegularControl();
            this.activationsGridControl = new ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridControl();
            this.calcManager = new Infragistics.Win.UltraWinCalcManager.UltraCalcManager(this.components);
            this.cancelDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            ((System.ComponentModel.ISupportInitialize)(this.calcManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelDate)).BeginInit();
            this.SuspendLayout();
            
            this.okCancelControl.AcceptButtonEnabled = true;
            this.okCancelControl.BindingMember = "Interface.OKEnabled";
            this.okCancelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelControl.Location = new System.Drawing.Point(0, 210);
            this.okCancelControl.Name = "okCancelControl";
            this.okCancelControl.Size = new System.Drawing.Size(700, 40);
            this.okCancelControl.TabIndex = 1;
            this.okCancelControl.Value = null;
            
            this.activationsGridControl.BindingMember = "Activations";
            this.activationsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activationsGridControl.GridClassName = "ValnoLia.Documents.UI.Components.Document.Sale.CustomerReturnActivationAttributesSc"+
                "reenGrid,ValnoLia.Documents.UI";
            this.activationsGridControl.Location = new System.Drawing.Point(0, 0);
            this.activationsGridControl.Name = "activationsGridControl";
            this.activationsGridControl.ShowDeleteButton = false;
            this.activationsGridControl.ShowToolbar = false;
            this.activationsGridControl.Size = new System.Drawing.Size(700, 210);
            this.activationsGridControl.TabIndex = 0;
            this.activationsGridControl.Value = null;
            
            this.calcManager.ContainingControl = this;
            
            
            this.cancelDate.Location = new System.Drawing.Point(221, 27);
            this.cancelDate.Name = "cancelDate";
            this.cancelDate.Size = new System.Drawing.Size(85, 21);
            this.cancelDate.TabIndex = 2;
            this.cancelDate.Visible = false;
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.cancelDate);
            this.Controls.Add(this.activationsGridControl);
            this.Controls.Add(this.okCancelControl);
            this.MinimumSize = new System.Drawing.Size(700, 250);
            this.Name = "CustomerReturnActivationAttributesScreenViewer";
            this.Size = new System.Drawing.Size(700, 250);
            this.Load += new System.EventHandler(this.CustomerReturnActivationAttributesScreenViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.calcManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
