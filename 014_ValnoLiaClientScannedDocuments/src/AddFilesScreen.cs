using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ValnoLia.Client.ScannedDocuments.Task;
using ValnoLia.Wireless.Contract;
using MelreVex.Wireless.Contract;
using TaskManager = ValnoLia.Wireless.Client.TaskManager;

namespace ValnoLia.Client.ScannedDocuments
{
    /// <summary>
    /// Picks files for a customer, with their title, reference and notes, and queues one upload
    /// task per file. The observer hears OnComplete with the state once every queued upload has
    /// ended, or OnError for one that failed.
    /// </summary>
    internal class AddFilesScreen : Form
    {
        private readonly int customerID;
        private IObserver observer;
        private readonly object state;

        private readonly ListBox lstFiles;
        private readonly Button btnBrowse;
        private readonly Button btnRemove;
        private readonly ComboBox cmbTitles;
        private readonly ComboBox cmbReference;
        private readonly TextBox txtNotes;
        private readonly Button btnUpload;
        private readonly Button btnCancel;

        private int pendingUploads;

        /// <param name="customerID">The customer the files belong to.</param>
        /// <param name="observer">Told when the uploads end; may be null.</param>
        /// <param name="state">Passed back to the observer.</param>
        /// <param name="tranIDs">The transactions a file may refer to; null or empty for none.</param>
        public AddFilesScreen(int customerID, IObserver observer, object state, int[] tranIDs)
        {
            this.customerID = customerID;
            this.observer = observer;
            this.state = state;
            if (this.observer != null)
                this.observer.CloseEvent += new EventHandler(Observer_CloseEvent);

            Text = "Add Files";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(460, 330);

            lstFiles = new ListBox { Location = new Point(8, 8), Size = new Size(350, 150), HorizontalScrollbar = true };
            btnBrowse = new Button { Text = "Browse...", Location = new Point(370, 8), Size = new Size(80, 25) };
            btnRemove = new Button { Text = "Remove", Location = new Point(370, 40), Size = new Size(80, 25) };
            Label lblTitle = new Label { Text = "Title:", Location = new Point(8, 172), Size = new Size(80, 20) };
            cmbTitles = new ComboBox { Location = new Point(90, 168), Size = new Size(268, 21), DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key" };
            Label lblReference = new Label { Text = "Reference:", Location = new Point(8, 200), Size = new Size(80, 20) };
            cmbReference = new ComboBox { Location = new Point(90, 196), Size = new Size(268, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            Label lblNotes = new Label { Text = "Notes:", Location = new Point(8, 228), Size = new Size(80, 20) };
            txtNotes = new TextBox { Location = new Point(90, 224), Size = new Size(268, 60), Multiline = true };
            btnUpload = new Button { Text = "Upload", Location = new Point(290, 296), Size = new Size(75, 25) };
            btnCancel = new Button { Text = "Cancel", Location = new Point(375, 296), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };

            // Reference 0 means the file refers to no transaction.
            cmbReference.Items.Add(0);
            if (tranIDs != null)
            {
                foreach (int id in tranIDs)
                    cmbReference.Items.Add(id);
            }
            cmbReference.SelectedIndex = tranIDs != null && tranIDs.Length > 0 ? 1 : 0;

            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            btnRemove.Click += (s, e) =>
            {
                if (lstFiles.SelectedIndex != -1)
                    lstFiles.Items.RemoveAt(lstFiles.SelectedIndex);
            };
            btnUpload.Click += new EventHandler(btnUpload_Click);
            btnCancel.Click += (s, e) => Close();
            Load += (s, e) => LoadTitles();

            Controls.AddRange(new Control[] { lstFiles, btnBrowse, btnRemove, lblTitle, cmbTitles, lblReference, cmbReference, lblNotes, txtNotes, btnUpload, btnCancel });
            CancelButton = btnCancel;
        }

        private void LoadTitles()
        {
            try
            {
                KeyValuePair<int, string>[] titles = SCDService.Instance.ServiceOperation(o => o.GetTitles());
                cmbTitles.DataSource = titles ?? new KeyValuePair<int, string>[0];
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true, CheckFileExists = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                foreach (string file in dialog.FileNames)
                {
                    if (!lstFiles.Items.Contains(file))
                        lstFiles.Items.Add(file);
                }
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (lstFiles.Items.Count == 0)
            {
                MessageBox.Show(this, "Select at least one file.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (cmbTitles.SelectedItem == null)
            {
                MessageBox.Show(this, "Select the title of the files.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            int titleID = ((KeyValuePair<int, string>)cmbTitles.SelectedItem).Key;
            int reference = (int)cmbReference.SelectedItem;
            int userID = WirelessClient.ApplicationClient.Instance.UserId;
            IConfig config = new WirelessConfig();

            pendingUploads = lstFiles.Items.Count;
            foreach (string file in lstFiles.Items)
            {
                UploadTask task = new UploadTask(new UploadTask.UploadTaskInfo(customerID, userID, titleID, file, reference, txtNotes.Text), config);
                task.StatusChangedEvent += new EventHandler<StatusChangedEventArgs>(UploadTask_StatusChanged);
                TaskManager.Instance.AddTask(task);
            }
            TaskManager.Instance.Start();

            Close();
        }

        /// <summary>
        /// Counts the uploads that end; after the last one the observer hears OnComplete. A
        /// failed upload is reported to the observer as it ends.
        /// </summary>
        private void UploadTask_StatusChanged(object sender, StatusChangedEventArgs e)
        {
            if (e.NewStatus != TaskStatus.Complete && e.NewStatus != TaskStatus.Error
                && e.NewStatus != TaskStatus.Canceled && e.NewStatus != TaskStatus.ValidationError)
                return;

            e.Task.StatusChangedEvent -= new EventHandler<StatusChangedEventArgs>(UploadTask_StatusChanged);
            IObserver current = observer;
            if (current != null && e.NewStatus != TaskStatus.Complete)
                current.OnError(e.Task.LastError, new MelreVex.Wireless.WirelessException(e.Task.LastError));

            if (System.Threading.Interlocked.Decrement(ref pendingUploads) == 0 && current != null)
                current.OnComplete(state);
        }

        private void Observer_CloseEvent(object sender, EventArgs e)
        {
            observer.CloseEvent -= new EventHandler(Observer_CloseEvent);
            observer = null;
        }
    }
}
