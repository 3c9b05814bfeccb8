using System;
using System.Windows.Forms;
using QUAVIRA.MailDistribution;

namespace WirelessClient
{
  /// <summary>
  /// Mail merge of the customers' mailing list into a Word template: the list comes from the
  /// server, and "Merge" fills the chosen template with its rows through MSWordMailMerge.
  /// </summary>
  public class MailMergeWizard : ProcedureListForm
  {
    private Button btnMerge;

    public MailMergeWizard()
    {
    }

    public MailMergeWizard(ApplicationClient applicationClient)
      : base(applicationClient, "Mail Merge", "spCustomer_GetMailingList", "MailingList")
    {
      btnMerge = new Button();
      btnMerge.Name = "btnMerge";
      btnMerge.Text = "Merge...";
      btnMerge.Click += new EventHandler(btnMerge_Click);
      toolPanel.Controls.Add(btnMerge);
    }

    private void btnMerge_Click(object sender, EventArgs e)
    {
      if (ListTable == null || ListTable.Rows.Count == 0)
      {
        MessageBox.Show(this, "The mailing list is empty.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      using (OpenFileDialog dialog = new OpenFileDialog())
      {
        dialog.Title = "Word template";
        dialog.Filter = "Word documents (*.doc;*.docx;*.dot;*.dotx)|*.doc;*.docx;*.dot;*.dotx|All files (*.*)|*.*";
        if (dialog.ShowDialog(this) != DialogResult.OK)
          return;

        MSWordMailMerge.PerformMailMerge(ListTable, dialog.FileName);
      }
    }
  }
}
