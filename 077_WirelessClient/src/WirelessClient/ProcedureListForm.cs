using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using wscommon;

namespace WirelessClient
{
  /// <summary>
  /// A plain list screen: on Load and on Refresh it asks the server for the rows of one stored
  /// procedure ("sp_execute" through SendRequest) and shows the first table of the answer in a
  /// grid. A failed request (CONNECTION_LOST or a server error) is reported by TryResponse and
  /// leaves the grid as it was.
  /// </summary>
  public class ProcedureListForm : WirelessBaseForm
  {
    private readonly string _procedureName;
    private readonly string _returnTable;

    /// <summary>The grid holding the rows of the last answer.</summary>
    protected DataGridView grid;

    /// <summary>Asks the server again.</summary>
    protected Button btnRefresh;

    /// <summary>The panel above the grid; screens add their own buttons to it.</summary>
    protected FlowLayoutPanel toolPanel;

    public ProcedureListForm()
    {
      InitializeComponent();
    }

    protected ProcedureListForm(ApplicationClient applicationClient, string caption, string procedureName, string returnTable)
      : base(applicationClient)
    {
      _procedureName = procedureName;
      _returnTable = returnTable;
      InitializeComponent();
      this.Name = GetType().Name;
      this.Text = caption;
      Form mainForm = ApplicationClient.ApplicationMainForm;
      if (mainForm != null && mainForm.IsMdiContainer)
        this.MdiParent = mainForm;
    }

    private void InitializeComponent()
    {
      this.grid = new DataGridView();
      this.toolPanel = new FlowLayoutPanel();
      this.btnRefresh = new Button();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
      this.SuspendLayout();
      // 
      // toolPanel
      // 
      this.toolPanel.Dock = DockStyle.Top;
      this.toolPanel.Height = 34;
      this.toolPanel.Controls.Add(this.btnRefresh);
      // 
      // btnRefresh
      // 
      this.btnRefresh.Name = "btnRefresh";
      this.btnRefresh.Text = "Refresh";
      this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
      // 
      // grid
      // 
      this.grid.Dock = DockStyle.Fill;
      this.grid.Name = "grid";
      this.grid.ReadOnly = true;
      this.grid.AllowUserToAddRows = false;
      this.grid.AllowUserToDeleteRows = false;
      this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
      // 
      // ProcedureListForm
      // 
      this.ClientSize = new System.Drawing.Size(800, 500);
      this.Controls.Add(this.grid);
      this.Controls.Add(this.toolPanel);
      this.grid.BringToFront();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
      this.ResumeLayout(false);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      if (!DesignMode && _procedureName != null)
        RefreshList();
    }

    /// <summary>Adds the procedure's parameters to the request; none by default.</summary>
    protected virtual void AddParameters(RequestMessage request)
    {
    }

    /// <summary>Called after the answer's table is bound to the grid.</summary>
    protected virtual void OnListLoaded(DataTable table)
    {
    }

    /// <summary>The rows of the last answer; null before the first one.</summary>
    protected DataTable ListTable
    {
      get { return grid.DataSource as DataTable; }
    }

    /// <summary>Sends the request; the grid is filled when the answer arrives.</summary>
    protected void RefreshList()
    {
      RequestMessage request = new RequestMessage("sp_execute", _procedureName);
      AddParameters(request);
      request.addReturnTable(_returnTable);
      btnRefresh.Enabled = false;
      SendRequest(new onResponseFunctionPointer(OnListResponse), request.ToString());
    }

    private void OnListResponse(string response)
    {
      btnRefresh.Enabled = true;
      if (!TryResponse(response))
        return;

      ResponseMessage message = ResponseMessage.RestoreObject(response);
      DataSet data = new DataSet();
      data.ReadXml(new StringReader(message.Data));
      DataTable table = data.Tables.Count > 0 ? data.Tables[0] : new DataTable(_returnTable);
      grid.DataSource = table;
      OnListLoaded(table);
    }

    private void btnRefresh_Click(object sender, EventArgs e)
    {
      RefreshList();
    }
  }
}
