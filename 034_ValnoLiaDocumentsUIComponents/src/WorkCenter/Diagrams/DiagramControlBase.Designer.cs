using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid;


using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.UI.Components.WorkCenter.Controls;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Diagrams {
    /// <summary>
    /// Defines a base class for all process diagrams.
    /// </summary>
    /// <remarks>
    /// When writing diagram for a process, you should always inherit from this class using the "new inheritance" approach.
    /// </remarks>
    public class DiagramControlBase : ValnoLia.Localization.LocalizationUserControlBase {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor Method
        /// </summary>
        public DiagramControlBase()
        {
            InitializeComponent();
        }
        
        private List<ClientAction> actions = new List<ClientAction>();

        /// <summary>
        /// Contains available actions in the process. Contains data loaded from the database.
        /// </summary>
        public List<ClientAction> Actions
        {
            get { return actions; }
            set { actions = value; }
        }

        /// <summary>
        /// Determines if the given process diagram contains given document type.
        /// </summary>
        public bool HasDocumentType(ValnoLia.Documents.Processes.DocumentTypes DocumentType)
        {
            foreach (ClientAction action in this.Actions)
                if (action.SystemDocumentType.ID == (int)DocumentType)
                    return true;

            return false;
        }

        /// <summary>
        /// Returns Action corresponding to the specific DocumentType or null if it is not mapped.
        /// </summary>
        /// <param name="DocumentTypeID"></param>
        protected ClientAction GetActionForDocumentType(int DocumentTypeID)
        {
            foreach (ClientAction action in this.Actions)
                if (action.SystemDocumentType.ID == DocumentTypeID)
                    return action;

            return null;
        }

        /// <summary>
        /// Returns Action corresponding to the specific DocumentType or null if it is not mapped.
        /// </summary>
        protected ClientAction GetActionForDocumentType(ValnoLia.Documents.Processes.DocumentTypes DocumentType)
        {
            return GetActionForDocumentType((int) DocumentType);
        }

        /// <summary>
        /// Refreshes numbers on draft counters.
        /// </summary>
        /// <param name="Counters">
        ///		Dictionary containing DocumentType/DraftCount pairs. Dictionary does not have to contain
        ///		complete list of the document types.
        /// </param>
        protected void RefreshDraftCounters(Dictionary<int, int> Counters) {
            foreach (KeyValuePair<int, int> counter in Counters) {
                this.SetDraftCounter(this.Buttons[counter.Key], counter.Value);
            }
        }

        private delegate void SetDraftCounterCallback(DiagramButtonControl control, int draftsCount);

        private void SetDraftCounter(DiagramButtonControl control, int draftsCount) {
            if (control.InvokeRequired) {
                SetDraftCounterCallback d = new SetDraftCounterCallback(SetDraftCounter);
                this.Invoke(d, new object[] { control, draftsCount });
            }
            else {
                control.DraftsCount = draftsCount;
            }
        }

        protected delegate void RefreshDraftCountersDelegate(Dictionary<int, int> Counters);

        /// <summary>
        /// Called when the diagram control should synchronize the state of its components (probably buttons)
        /// according to the state of documents in current cursor.
        /// </summary>
        /// <param name="Counters">List of counters, one row per process type.</param>
        public virtual void Refresh(Dictionary<int, int> Counters) {
            RefreshDraftCountersDelegate impl = new RefreshDraftCountersDelegate(this.RefreshDraftCounters);
            impl(Counters);
        }

        protected Dictionary<int, ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl> buttons
            = new Dictionary<int, ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl>();

        /// <summary>
        /// Dictionary that contains references to DiagramButtonControls sorted by their type.
        /// </summary>
        public virtual Dictionary<int, Controls.DiagramButtonControl> Buttons {
            get { return buttons; }
        }

        /// <summary>
        /// Adds reference to the given DiagramButtonControl store by type.
        /// </summary>
        /// <param name="Control"></param>
        protected void AddButtonReference(ValnoLia.Documents.Processes.DocumentTypes DocumentType, ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl Control) {
            if (Control == null) throw new ArgumentNullException("Control must be valid DiagramButtonControl reference.");
            this.buttons.Add((int) DocumentType, Control);
        }

        protected void SetupButtonsEvents()
        {
            foreach (Controls.DiagramButtonControl button in buttons.Values)
            {
                // trigger custom event
                button.ButtonClick += new EventHandler(this.DiagramControlBase_ButtonClick);
                button.DraftsClick += new EventHandler(this.DiagramControlBase_DraftsClick);
            }
        }


        /// <summary>
        /// Updates buttons according to document types they are mapped to.
        /// </summary>
        protected void SetupButtonsActions()
        {
            foreach (int type in this.buttons.Keys)
            {
                buttons[type].Action = GetActionForDocumentType(type);
            }
        }

        private void DiagramControlBase_Load(object sender, EventArgs e)
        {
            this.SetupButtonsActions();
            this.SetupButtonsEvents();
        }

        private void DiagramControlBase_ButtonClick(object sender, EventArgs e) {
            if (this.Parent.Parent is ProcessDiagramControl)
            {
                ((ProcessDiagramControl)(this.Parent.Parent)).DiagramButtonControl_ButtonClick(sender, e);
            }
        }

        private void DiagramControlBase_DraftsClick(object sender, EventArgs e) {
            if (this.Parent.Parent is ProcessDiagramControl) {
                ((ProcessDiagramControl)(this.Parent.Parent)).DiagramButtonControl_DraftsClick(sender, e);
            }
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiagramControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DiagramControlBase";
            this.Load += new System.EventHandler(this.DiagramControlBase_Load);
            this.ResumeLayout(false);

        }
    }
}
