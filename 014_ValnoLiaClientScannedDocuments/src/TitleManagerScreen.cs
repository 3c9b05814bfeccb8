using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Client.ScannedDocuments
{
    /// <summary>
    /// Lets the user add, rename and delete the document titles on the server. After the dialog
    /// closes, Titles holds the server's list as last read.
    /// </summary>
    internal class TitleManagerScreen : Form
    {
        private readonly ListBox _titlesList;
        private readonly TextBox _nameBox;
        private readonly Button _addButton;
        private readonly Button _renameButton;
        private readonly Button _deleteButton;
        private readonly Button _closeButton;

        public TitleManagerScreen()
        {
            Text = "Document Titles";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 300);

            _titlesList = new ListBox { Location = new Point(8, 8), Size = new Size(250, 250), DisplayMember = "Value", ValueMember = "Key" };
            _nameBox = new TextBox { Location = new Point(8, 266), Size = new Size(250, 20) };
            _addButton = new Button { Text = "Add", Location = new Point(270, 8), Size = new Size(80, 25) };
            _renameButton = new Button { Text = "Rename", Location = new Point(270, 40), Size = new Size(80, 25) };
            _deleteButton = new Button { Text = "Delete", Location = new Point(270, 72), Size = new Size(80, 25) };
            _closeButton = new Button { Text = "Close", Location = new Point(270, 264), Size = new Size(80, 25), DialogResult = DialogResult.OK };

            _titlesList.SelectedIndexChanged += (s, e) =>
            {
                if (_titlesList.SelectedItem != null)
                    _nameBox.Text = ((KeyValuePair<int, string>)_titlesList.SelectedItem).Value;
            };
            _addButton.Click += (s, e) => SaveTitle(-1);
            _renameButton.Click += (s, e) =>
            {
                if (_titlesList.SelectedItem != null)
                    SaveTitle(((KeyValuePair<int, string>)_titlesList.SelectedItem).Key);
            };
            _deleteButton.Click += (s, e) => DeleteTitle();

            Controls.AddRange(new Control[] { _titlesList, _nameBox, _addButton, _renameButton, _deleteButton, _closeButton });
            AcceptButton = _closeButton;
            CancelButton = _closeButton;

            Titles = new KeyValuePair<int, string>[0];
            Load += (s, e) => LoadTitles();
        }

        /// <summary>
        /// The titles as the server last returned them: Key is the title's ID, Value its name.
        /// </summary>
        public KeyValuePair<int, string>[] Titles { get; private set; }

        private void LoadTitles()
        {
            try
            {
                Titles = SCDService.Instance.ServiceOperation(o => o.GetTitles()) ?? new KeyValuePair<int, string>[0];
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

            _titlesList.Items.Clear();
            foreach (KeyValuePair<int, string> title in Titles)
                _titlesList.Items.Add(title);
        }

        /// <summary>
        /// Sends the name in the box as the title <paramref name="id"/>; -1 adds a new title.
        /// </summary>
        private void SaveTitle(int id)
        {
            string name = _nameBox.Text.Trim();
            if (name.Length == 0)
                return;

            try
            {
                SCDService.Instance.ServiceOperation(o => o.ModifyTitle(id, name));
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            LoadTitles();
        }

        private void DeleteTitle()
        {
            if (_titlesList.SelectedItem == null)
                return;

            int id = ((KeyValuePair<int, string>)_titlesList.SelectedItem).Key;
            try
            {
                SCDService.Instance.ServiceOperation(o => o.DeleteTitle(id));
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            LoadTitles();
        }

        private void ShowError(Exception ex)
        {
            WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
