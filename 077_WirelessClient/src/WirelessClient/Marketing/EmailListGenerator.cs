using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WirelessClient
{
  /// <summary>
  /// The customers' e-mail list from the server; "Save" writes it to a comma-separated file.
  /// </summary>
  public class EmailListGenerator : ProcedureListForm
  {
    private Button btnSave;

    public EmailListGenerator()
    {
    }

    public EmailListGenerator(ApplicationClient applicationClient)
      : base(applicationClient, "E-mail List", "spCustomer_GetEmailList", "EmailList")
    {
      btnSave = new Button();
      btnSave.Name = "btnSave";
      btnSave.Text = "Save...";
      btnSave.Click += new EventHandler(btnSave_Click);
      toolPanel.Controls.Add(btnSave);
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      DataTable table = ListTable;
      if (table == null || table.Rows.Count == 0)
      {
        MessageBox.Show(this, "The e-mail list is empty.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      using (SaveFileDialog dialog = new SaveFileDialog())
      {
        dialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
        dialog.FileName = "EmailList.csv";
        if (dialog.ShowDialog(this) != DialogResult.OK)
          return;

        StringBuilder text = new StringBuilder();
        string[] cells = new string[table.Columns.Count];
        for (int i = 0; i < table.Columns.Count; i++)
          cells[i] = Quote(table.Columns[i].ColumnName);
        text.AppendLine(string.Join(",", cells));
        foreach (DataRow row in table.Rows)
        {
          for (int i = 0; i < table.Columns.Count; i++)
            cells[i] = Quote(Convert.ToString(row[i]));
          text.AppendLine(string.Join(",", cells));
        }
        File.WriteAllText(dialog.FileName, text.ToString(), Encoding.UTF8);
      }
    }

    /// <summary>A CSV cell: quoted, with its quotes doubled.</summary>
    private static string Quote(string value)
    {
      return "\"" + value.Replace("\"", "\"\"") + "\"";
    }
  }
}
