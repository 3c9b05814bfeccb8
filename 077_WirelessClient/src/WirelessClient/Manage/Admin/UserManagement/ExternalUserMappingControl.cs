using System.Data;
using System.Windows.Forms;

namespace WirelessClient.Manage.Admin.UserManagement
{
    /// <summary>
    /// Lists the external system accounts linked to a POS user. Rows can only be removed;
    /// a removal marks the control modified and is sent by the owner on save.
    /// </summary>
    public class ExternalUserMappingControl : UserControl
    {
        private readonly DataGridView gridMappings;
        private DataTable mappings;

        public ExternalUserMappingControl()
        {
            gridMappings = new DataGridView();
            gridMappings.Dock = DockStyle.Fill;
            gridMappings.Name = "gridMappings";
            gridMappings.AllowUserToAddRows = false;
            gridMappings.AllowUserToDeleteRows = true;
            gridMappings.ReadOnly = true;
            gridMappings.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridMappings.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridMappings.UserDeletedRow += (sender, e) => IsModified = true;
            Controls.Add(gridMappings);
            Name = "ExternalUserMappingControl";
        }

        /// <summary>
        /// True once a linked account was removed and not yet saved.
        /// </summary>
        public bool IsModified { get; private set; }

        /// <summary>
        /// The linked accounts shown; setting it starts unmodified.
        /// </summary>
        public DataTable Mappings
        {
            get { return mappings; }
            set
            {
                mappings = value;
                gridMappings.DataSource = value;
                IsModified = false;
            }
        }

        /// <summary>
        /// The linked accounts removed since the last load or save, as they were loaded.
        /// </summary>
        public DataRow[] GetRemovedMappings()
        {
            if (mappings == null)
            {
                return new DataRow[0];
            }
            return mappings.Select(null, null, DataViewRowState.Deleted);
        }

        /// <summary>
        /// Called after the removals were saved.
        /// </summary>
        public void AcceptChanges()
        {
            if (mappings != null)
            {
                mappings.AcceptChanges();
            }
            IsModified = false;
        }
    }
}
