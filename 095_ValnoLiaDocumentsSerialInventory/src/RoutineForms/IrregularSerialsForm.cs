using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Documents.SerialInventoryScanner.RoutineForms
{
    /// <summary>
    /// Lists the serials that were rejected, each with the reason, and asks whether to go on with
    /// the rest. OK goes on; Cancel (or closing the window) stops.
    /// </summary>
    public class IrregularSerialsForm : Form
    {
        private readonly ListView _serialsList;
        private readonly Button _okButton;
        private readonly Button _cancelButton;

        /// <param name="serials">The rejected serials.</param>
        /// <param name="reasons">The reason for each serial, at the same index.</param>
        public IrregularSerialsForm(IList<string> serials, IList<string> reasons)
        {
            if (serials == null)
                throw new ArgumentNullException("serials");

            Text = "Irregular serials";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(520, 320);

            _serialsList = new ListView
            {
                View = View.Details,
                FullRowSelect = true,
                GridLines = true,
                HeaderStyle = ColumnHeaderStyle.Nonclickable,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(8, 8),
                Size = new Size(504, 268)
            };
            _serialsList.Columns.Add("Serial", 180);
            _serialsList.Columns.Add("Reason", 300);
            for (int i = 0; i < serials.Count; i++)
            {
                string reason = reasons != null && i < reasons.Count ? reasons[i] : string.Empty;
                _serialsList.Items.Add(new ListViewItem(new[] { serials[i], reason }));
            }

            _okButton = new Button
            {
                Text = "OK",
                DialogResult = DialogResult.OK,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                Location = new Point(356, 286),
                Size = new Size(75, 25)
            };
            _cancelButton = new Button
            {
                Text = "Cancel",
                DialogResult = DialogResult.Cancel,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                Location = new Point(437, 286),
                Size = new Size(75, 25)
            };

            Controls.Add(_serialsList);
            Controls.Add(_okButton);
            Controls.Add(_cancelButton);
            AcceptButton = _okButton;
            CancelButton = _cancelButton;
        }
    }
}
