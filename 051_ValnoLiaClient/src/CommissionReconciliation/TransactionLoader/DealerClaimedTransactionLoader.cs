/*
 * A modal dialog that lets the user pick a carrier, a store, a file and a transaction kind, hands
 * the file to ExcelImporter to load, and then follows that load process. ApplyStatus is the hub.
 * It takes the process status, either fresh from ExcelImporter.GetProcessStatus or from the cached
 * CurrentStatus. It then sets the text and Tag of both command buttons, locks or unlocks the
 * editors, and fills them from the status. Both command buttons share one Click handler that acts
 * on the Tag string, so the Tags set in ApplyStatus decide what a click does. A five-second timer
 * keeps calling ApplyStatus while the process is InProgress or Canceled.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ValnoLia.Contract.CommissionReconciliation.TransactionLoader;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Client.CommissionReconciliation.TransactionLoader
{
    public class DealerClaimedTransactionLoader : FormBase
    {
        /// <summary>
        /// A one-shot flag: when true, the next ApplyStatus shows the blank Load layout and then
        /// clears the flag, so it must be set again before each such call, as the New command does.
        /// </summary>
        private bool isNewFormMode;
        public bool IsNewFormMode
        {
            get { return isNewFormMode; }
            set { isNewFormMode = value; }
        }

        /// <summary>
        /// Guards timer1_Tick against re-entry, for example while a message box shown from
        /// ApplyStatus runs its own message loop and further ticks arrive.
        /// </summary>
        bool isTimerIsActive = false;
        /// <summary>
        /// The last status snapshot, a default object until InitializeControls replaces it with the
        /// status read from ExcelImporter.
        /// </summary>
        TransactionLoaderProcessStatus CurrentStatus = new TransactionLoaderProcessStatus();

        private System.ComponentModel.IContainer components;
        private UltraComboEditor cbCarrier;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private UltraComboEditor cbStore;
        private UltraButton btCmdBut1;
        private UltraTextEditor edFileName;
        private UltraLabel ultraLabel7;
        private UltraOptionSet rbActivations;
        private OpenFileDialog openFileDialog1;
        private UltraButton btClose;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.TextBox edStatus;
        private UltraButton btCmdBut2;
        private UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelControl1;

        /// <summary>
        /// Shows the dialog modally with no MDI parent and disposes it after it closes; its layout
        /// depends on the current process status.
        /// </summary>
        public static void OpenForm()
        {
            Form frm = new DealerClaimedTransactionLoader();
            frm.MdiParent = null;
            frm.ShowDialog();
            frm.Dispose();
        }
        /// <summary>
        /// Same as OpenForm, but the first ApplyStatus shows the blank Load layout even if an
        /// earlier process exists.
        /// </summary>
        public static void OpenNewLoad()
        {
            DealerClaimedTransactionLoader frm = new DealerClaimedTransactionLoader();
            frm.IsNewFormMode = true;
            frm.MdiParent = null;
            frm.ShowDialog();
            frm.Dispose();
        }

        public DealerClaimedTransactionLoader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs from the Load handler, so the combos are filled before ApplyStatus selects items in
        /// them, and the timer starts only after the first status has been applied.
        /// </summary>
        private void InitializeControls()
        {
            UIHelper.SetupCarriers(cbCarrier);
            UIHelper.SetupStores(cbStore);
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            
            ApplyStatus(true);
            timer1.Enabled = true;

        }
        /// <summary>
        /// With checkStatus false the cached CurrentStatus is reused; the New command uses this to
        /// switch layout without asking ExcelImporter again.
        /// </summary>
        private void ApplyStatus(bool checkStatus)
        {
            if(checkStatus)
            {
                CurrentStatus = ExcelImporter.GetProcessStatus();
            }
            ProcessStatus status = CurrentStatus.Status;
            // NotCreated means there is no process yet, so the form falls through to the new-load
            // layout.
            if (status == ProcessStatus.NotCreated)
            {
                IsNewFormMode = true;
            }
            if (IsNewFormMode)
            {
                btCmdBut1.Text = GetLocalizedString("Load");
                btCmdBut1.Tag = ("Load");
                btCmdBut2.Visible = false;
                edStatus.Visible = false;
                lbStatus.Visible = false;
                // The form shrinks by the height of the hidden status box; with the designer's 52
                // px box, the form loses 52 px each time this layout is applied.
                Height = Height - edStatus.Height;
                // Cleared so that later calls, from the timer or after posting, show the process
                // state instead.
                IsNewFormMode = false;
                EnableEdits(true);
                rbActivations.CheckedIndex = 0;
                return;
            }
            switch (status)
            {
                // Success, Completed and Unknown get the same layout: a New command and, only when
                // UnloadedRows is nonzero, a Log button that exports the rows that were not
                // loaded.
                case ProcessStatus.Success:
                    if (CurrentStatus.UnloadedRows != 0)
                    {
                        btCmdBut2.Text = GetLocalizedString("btCmdBut2/");
                        btCmdBut2.Tag = ("Log");
                        btCmdBut2.Visible = true;
                    }
                    else
                    {
                        btCmdBut2.Visible = false;
                    }
                    btCmdBut1.Text = GetLocalizedString("btCmdBut1/");
                    btCmdBut1.Tag = ("New");
                    btCmdBut1.Visible = true;
                    InitEditorsFromStatus(CurrentStatus.StateName);
                    EnableEdits(false);
                    break;
                case ProcessStatus.Canceled:
                    btCmdBut1.Text = GetLocalizedString("Cancel");
                    btCmdBut1.Tag = ("Cancel");
                    btCmdBut1.Visible = true;
                    btCmdBut2.Visible = false;
                    InitEditorsFromStatus(CurrentStatus.StateName);
                    EnableEdits(false);
                    break;
                case ProcessStatus.Completed:
                    if (CurrentStatus.UnloadedRows != 0)
                    {
                        btCmdBut2.Text = GetLocalizedString("btCmdBut2/");
                        btCmdBut2.Tag = ("Log");
                        btCmdBut2.Visible = true;
                    }
                    else
                    {
                        btCmdBut2.Visible = false;
                    }
                    btCmdBut1.Text = GetLocalizedString("btCmdBut1/");
                    btCmdBut1.Tag = ("New");
                    btCmdBut1.Visible = true;
                    InitEditorsFromStatus(CurrentStatus.StateName);
                    EnableEdits(false);
                    break;
                case ProcessStatus.InProgress:
                    btCmdBut1.Text = GetLocalizedString("Cancel");
                    btCmdBut1.Tag = ("Cancel");
                    btCmdBut1.Visible = true;
                    btCmdBut2.Visible = false;
                    // Shown again here because the new-load layout hid them.
                    edStatus.Visible = true;
                    lbStatus.Visible = true;
                    InitEditorsFromStatus(CurrentStatus.StateName);
                    EnableEdits(false);
                    break;
                case ProcessStatus.Unknown:
                    if (CurrentStatus.UnloadedRows != 0)
                    {
                        btCmdBut2.Text = GetLocalizedString("btCmdBut2/");
                        btCmdBut2.Tag = ("Log");
                        btCmdBut2.Visible = true;
                    }
                    else
                    {
                        btCmdBut2.Visible = false;
                    }
                    btCmdBut1.Text = GetLocalizedString("btCmdBut1/");
                    btCmdBut1.Tag = ("New");
                    btCmdBut1.Visible = true;
                    InitEditorsFromStatus(CurrentStatus.StateName);
                    EnableEdits(false);
                    break;
                // Error and any other status leave the buttons unchanged; Error only shows the
                // process comments.
                default:
                    if (CurrentStatus.Status == ProcessStatus.Error)
                    {
                        MessageBox.Show(CurrentStatus.Comments);
                    }
                    break;
            }
        }
        /// <summary>
        /// Locks or unlocks all four inputs together; they stay locked while a process is shown, so
        /// the editors match what was submitted.
        /// </summary>
        private void EnableEdits(bool val)
        {
            cbCarrier.Enabled = val;
            cbStore.Enabled = val;
            edFileName.Enabled = val;
            rbActivations.Enabled = val;
        }
        /// <summary>
        /// Copies the submitted parameters back into the editors. Item 0 is "Activations" and item
        /// 1 is "Plan Options", so IsActivation true selects index 0.
        /// </summary>
        private void InitEditorsFromStatus(string stateName)
        {
            edStatus.Text = stateName + Environment.NewLine + CurrentStatus.Comments;
            int index = CurrentStatus.IsActivation ? 0 : 1;
            // This is set before the store is selected because the option set's ValueChanged
            // handler resets the store combo when index 1 is chosen; the store from the status
            // then overrides that reset.
            rbActivations.CheckedItem = rbActivations.Items[index];
            UIHelper.SelectComboItem(cbStore, CurrentStatus.StoreId);
            UIHelper.SelectComboItem(cbCarrier, CurrentStatus.CarrierId);
            edFileName.Text = CurrentStatus.FileName;
        }

        private void DealerClaimedTransactionLoader_Load(object sender, EventArgs e)
        {
            InitializeControls();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void edFileName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                edFileName.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Handles clicks on both command buttons. A null or unrecognised Tag matches no case and
        /// does nothing.
        /// </summary>
        private void btCmdBut1_Click(object sender, EventArgs e)
        {
            Infragistics.Win.Misc.UltraButton cmd = sender as Infragistics.Win.Misc.UltraButton;
            string cmdType = (string)cmd.Tag;

            switch(cmdType)
            {
                case "Load":
                    PostProcessData();
                    break;
                case "Cancel":
                    CancelProcess();
                    break;
                case "New":
                    IsNewFormMode = true;
                    ApplyStatus(false);
                    break;
                case "Log":
                    ExportToExcel();
                    break;
            }
        }
        /// <summary>
        /// Cancels the process whose id is in the current snapshot, then reads the status again so
        /// the layout shows the cancel.
        /// </summary>
        private void CancelProcess()
        {
            ExcelImporter.CancelProcess(CurrentStatus.ProcessId);
            MessageBox.Show(GetLocalizedString("ProcessCancelled"));
            ApplyStatus(true);
        }
        /// <summary>
        /// Checks the file and the combos, then starts a process and posts the file while the
        /// buttons are disabled.
        /// </summary>
        private void PostProcessData()
        {
            if (edFileName.Text.Length == 0 ||!File.Exists(edFileName.Text))
            {
                MessageBox.Show(GetLocalizedString("CannotFindFile"));
                return;
            }
            // SelectedItem is null when nothing has been picked in a combo, and then the empty
            // combo gets the focus and nothing is loaded. DataValue must be a boxed int.
            if (cbCarrier.SelectedItem == null || cbStore.SelectedItem == null)
            {
                (cbCarrier.SelectedItem == null ? cbCarrier : cbStore).Focus();
                return;
            }
            int carrierId = (int)cbCarrier.SelectedItem.DataValue;
            int storeId = (int)cbStore.SelectedItem.DataValue;
            string fileName = edFileName.Text;
            // Index 0 is the "Activations" item.
            bool isActivation = rbActivations.CheckedIndex == 0;
            edStatus.Visible = true;
            lbStatus.Visible = true;
            edStatus.Text = GetLocalizedString("DataTransmission");
            btCmdBut1.Enabled = false; btCmdBut2.Enabled = false; btClose.Enabled = false;
            // Lets the status text and the disabled buttons repaint before the import call blocks
            // the UI thread.
            Application.DoEvents();

            // Stays 0 if StartNewProcess throws, so the catch cancels only a process that was
            // actually created (id above 0).
            var newProcessId = 0;
            try
            {
                newProcessId = ExcelImporter.StartNewProcess();
                ExcelImporter.PostProcessData(fileName, carrierId, storeId, isActivation);
            }
            catch (Exception ex)
            {
                if (newProcessId > 0)
                {
                    ExcelImporter.CancelProcess(newProcessId);
                }
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                // After a half-second pause, the status is read again whether the post succeeded
                // or failed, so the form always ends up showing the process state.
                System.Threading.Thread.Sleep(500);
                ApplyStatus(true);
                btCmdBut1.Enabled = true; btCmdBut2.Enabled = true; btClose.Enabled = true;
            }
        }
        /// <summary>
        /// Fetches the process results and writes the first table as CSV to the temp folder. For
        /// example, a status FileName of "D:\in\claims.xlsx" gives the temp path plus
        /// "claims_err.csv". It returns silently when there are no results.
        /// </summary>
        private void ExportToExcel()
        {
            var ds = ExcelImporter.GetProcessResults();
            if (ds == null || ds.Tables.Count == 0)
            {
                return;
            }
            string filename  = Path.GetFileName(CurrentStatus.FileName);
            filename = Path.GetTempPath() + Path.GetFileNameWithoutExtension(filename) + "_err.csv";
            // These captions expect at least eight columns in the first table; the eighth is given
            // an empty caption.
            ds.Tables[0].Columns[0].Caption = "StoreID";
            ds.Tables[0].Columns[1].Caption = "Customer";
            ds.Tables[0].Columns[2].Caption = "ESN/IMEI";
            ds.Tables[0].Columns[3].Caption = "SIM";
            ds.Tables[0].Columns[4].Caption = "Mobile#";
            ds.Tables[0].Columns[5].Caption = "Srv.Date";
            ds.Tables[0].Columns[6].Caption = "Plan /Plan Option Code";
            ds.Tables[0].Columns[7].Caption = "";
            ExcelImporter.ExportDataTable(ds.Tables[0], true, filename, true);
        }

        /// <summary>
        /// Returns at once while a tick is still running or when the status is neither InProgress
        /// nor Canceled, so ExcelImporter is only polled during those two states.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (isTimerIsActive) return;
            if (CurrentStatus.Status != ProcessStatus.InProgress && CurrentStatus.Status != ProcessStatus.Canceled) return;
            isTimerIsActive = true;
            try
            {
                ApplyStatus(true);
            }
            finally
            {
                isTimerIsActive = false;
            }

        }

        private void edFileName_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stops the timer so no tick reaches a form that has closed.
        /// </summary>
        private void DealerClaimedTransactionLoader_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Enabled = false;
        }

        private void ultraLabel2_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Choosing "Plan Options" (index 1) selects the first store item and locks the store
        /// combo. EnableEdits(true) can unlock it again later.
        /// </summary>
        private void rbActivations_ValueChanged(object sender, EventArgs e)
        {
            if (rbActivations.CheckedIndex == 1)
            {
                cbStore.SelectedIndex = 0;
                cbStore.Enabled = false;    
            }
            else
            {
                cbStore.Enabled = true;
            }
        }

        /// <summary>
        /// components owns the timer, so disposing it also stops and releases timer1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. btCmdBut2's Click is also wired to btCmdBut1_Click, and timer1 ticks
        /// every 5000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            EditorButton editorButton1 = new EditorButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            btCmdBut1 = new UltraButton();
            cbCarrier = new UltraComboEditor();
            ultraLabel2 = new UltraLabel();
            ultraLabel1 = new UltraLabel();
            cbStore = new UltraComboEditor();
            btClose = new UltraButton();
            rbActivations = new UltraOptionSet();
            edFileName = new UltraTextEditor();
            ultraLabel7 = new UltraLabel();
            openFileDialog1 = new OpenFileDialog();
            lbStatus = new System.Windows.Forms.Label();
            edStatus = new System.Windows.Forms.TextBox();
            btCmdBut2 = new UltraButton();
            ultraGroupBox1 = new UltraGroupBox();
            timer1 = new System.Windows.Forms.Timer(components);
            labelControl1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)cbCarrier).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbStore).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rbActivations).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edFileName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraGroupBox1).BeginInit();
            ultraGroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // btCmdBut1
            // 
            btCmdBut1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btCmdBut1.Location = new Point(194, 9);
            btCmdBut1.Name = "btCmdBut1";
            btCmdBut1.Size = new Size(90, 23);
            btCmdBut1.TabIndex = 53;
            btCmdBut1.Text = "Load";
            btCmdBut1.Click += new EventHandler(btCmdBut1_Click);
            // 
            // cbCarrier
            // 
            cbCarrier.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            cbCarrier.Location = new Point(59, 11);
            cbCarrier.Name = "cbCarrier";
            cbCarrier.Size = new Size(144, 21);
            cbCarrier.TabIndex = 10;
            // 
            // ultraLabel2
            // 
            appearance1.TextHAlignAsString = "Right";
            ultraLabel2.Appearance = appearance1;
            ultraLabel2.BackColorInternal = Color.Transparent;
            ultraLabel2.Location = new Point(8, 14);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new Size(45, 23);
            ultraLabel2.TabIndex = 3;
            ultraLabel2.Text = "Carrier";
            ultraLabel2.DoubleClick += new EventHandler(ultraLabel2_DoubleClick);
            // 
            // ultraLabel1
            // 
            appearance2.TextHAlignAsString = "Right";
            ultraLabel1.Appearance = appearance2;
            ultraLabel1.BackColorInternal = Color.Transparent;
            ultraLabel1.Location = new Point(0, 41);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new Size(53, 23);
            ultraLabel1.TabIndex = 2;
            ultraLabel1.Text = "Location";
            // 
            // cbStore
            // 
            cbStore.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            cbStore.Location = new Point(59, 38);
            cbStore.Name = "cbStore";
            cbStore.Size = new Size(144, 21);
            cbStore.TabIndex = 20;
            // 
            // btClose
            // 
            btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btClose.Location = new Point(290, 9);
            btClose.Name = "btClose";
            btClose.Size = new Size(87, 23);
            btClose.TabIndex = 54;
            btClose.Text = "Close";
            btClose.Click += new EventHandler(btClose_Click);
            // 
            // rbActivations
            // 
            rbActivations.BorderStyle = UIElementBorderStyle.None;
            rbActivations.CheckedIndex = 0;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "Activations";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "Plan Options";
            rbActivations.Items.AddRange(new ValueListItem[] { valueListItem1, valueListItem2 });
            rbActivations.ItemSpacingVertical = 5;
            rbActivations.Location = new Point(218, 11);
            rbActivations.Name = "rbActivations";
            rbActivations.Size = new Size(152, 48);
            rbActivations.TabIndex = 40;
            rbActivations.Text = "Activations";
            rbActivations.ValueChanged += new EventHandler(rbActivations_ValueChanged);
            // 
            // edFileName
            // 
            editorButton1.Text = "...";
            edFileName.ButtonsRight.Add(editorButton1);
            edFileName.Location = new Point(59, 86);
            edFileName.Name = "edFileName";
            edFileName.Size = new Size(314, 21);
            edFileName.TabIndex = 30;
            edFileName.ValueChanged += new EventHandler(edFileName_ValueChanged);
            edFileName.EditorButtonClick += new EditorButtonEventHandler(edFileName_EditorButtonClick);
            // 
            // ultraLabel7
            // 
            appearance3.TextHAlignAsString = "Right";
            ultraLabel7.Appearance = appearance3;
            ultraLabel7.Location = new Point(1, 89);
            ultraLabel7.Name = "ultraLabel7";
            ultraLabel7.Size = new Size(52, 23);
            ultraLabel7.TabIndex = 10;
            ultraLabel7.Text = "File";
            // 
            // openFileDialog1
            // 
            openFileDialog1.DefaultExt = "*.xls";
            openFileDialog1.Filter = "Excel files|*.xls;*.xlsx;*.csv";
            // 
            // lbStatus
            // 
            lbStatus.AutoSize = true;
            lbStatus.Location = new Point(15, 115);
            lbStatus.Name = "lbStatus";
            lbStatus.Size = new Size(37, 13);
            lbStatus.TabIndex = 13;
            lbStatus.Text = "Status";
            // 
            // edStatus
            // 
            edStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            edStatus.Location = new Point(59, 115);
            edStatus.Multiline = true;
            edStatus.Name = "edStatus";
            edStatus.ReadOnly = true;
            edStatus.Size = new Size(314, 52);
            edStatus.TabIndex = 14;
            edStatus.TabStop = false;
            // 
            // btCmdBut2
            // 
            btCmdBut2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btCmdBut2.Location = new Point(98, 9);
            btCmdBut2.Name = "btCmdBut2";
            btCmdBut2.Size = new Size(90, 23);
            btCmdBut2.TabIndex = 50;
            btCmdBut2.Text = "New";
            btCmdBut2.Click += new EventHandler(btCmdBut1_Click);
            // 
            // ultraGroupBox1
            // 
            ultraGroupBox1.BorderStyle = GroupBoxBorderStyle.None;
            ultraGroupBox1.Controls.Add(btCmdBut2);
            ultraGroupBox1.Controls.Add(btCmdBut1);
            ultraGroupBox1.Controls.Add(btClose);
            ultraGroupBox1.Dock = DockStyle.Bottom;
            ultraGroupBox1.Location = new Point(0, 173);
            ultraGroupBox1.Name = "ultraGroupBox1";
            ultraGroupBox1.Size = new Size(382, 36);
            ultraGroupBox1.TabIndex = 17;
            // 
            // timer1
            // 
            timer1.Interval = 5000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(63, 67);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(250, 13);
            labelControl1.TabIndex = 41;
            labelControl1.Text = "*<All> - a store is selected from file";
            // 
            // DealerClaimedTransactionLoader
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(382, 209);
            Controls.Add(labelControl1);
            Controls.Add(ultraGroupBox1);
            Controls.Add(edStatus);
            Controls.Add(lbStatus);
            Controls.Add(edFileName);
            Controls.Add(ultraLabel7);
            Controls.Add(rbActivations);
            Controls.Add(cbStore);
            Controls.Add(ultraLabel1);
            Controls.Add(cbCarrier);
            Controls.Add(ultraLabel2);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(390, 216);
            Name = "DealerClaimedTransactionLoader";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Dealer Transaction Loader";
            FormClosed += new FormClosedEventHandler(DealerClaimedTransactionLoader_FormClosed);
            Load += new EventHandler(DealerClaimedTransactionLoader_Load);
            ((System.ComponentModel.ISupportInitialize)cbCarrier).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbStore).EndInit();
            ((System.ComponentModel.ISupportInitialize)rbActivations).EndInit();
            ((System.ComponentModel.ISupportInitialize)edFileName).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraGroupBox1).EndInit();
            ultraGroupBox1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
