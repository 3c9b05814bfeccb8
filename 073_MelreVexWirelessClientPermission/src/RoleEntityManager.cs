/*
 * A fixed-size dialog that edits one role's name and role type. The constructors fill the type
 * drop-down from PermissionOperation.GetRoleType plus an empty entry, and the Load handler shows
 * the role's current name. On OK, the trimmed name is checked against the other roles in the list.
 * Only if it passes are the name and the chosen type value written back into the role object; on a
 * failed check the dialog stays open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Permissions.PermissionEntitys;
using WirelessClient;

namespace MelreVex.Wireless.Client.PermissionsEngine
{
    public class RoleEntityManager : WirelessBaseForm
    {
		/// <summary>
		/// The role being edited in place; ButtonClick writes to it directly.
		/// </summary>
		private RoleEntity		_role			= null;
		/// <summary>
		/// Its entries are read as RolePermissionEntity when checking for duplicate names.
		/// </summary>
		private ArrayList		_roleList		= null;

        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _tbRoleName;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private Label label2;
        private ComboBox _tbRoleType;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public RoleEntityManager(RoleEntity role, ArrayList roleList) 
		{
		    ConstructorMeth(role, roleList );
		}

        public RoleEntityManager(RoleEntity role, ArrayList roleList , int systemRoleId)
        {
            ConstructorMeth(role, roleList  );
            // Selects by position, so id 1 maps to the first entry. This overrides the default
            // index set in ConstructorMeth.
            _tbRoleType.SelectedIndex = systemRoleId - 1;
        }

	    private void ConstructorMeth(RoleEntity role, ArrayList roleList)
	    {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Dictionary.Add throws if the returned map already has an empty key. The combo binds
            // through a BindingSource, so each item is a KeyValuePair that shows Key and yields
            // Value.
            Dictionary<string, int> roleTypes = PermissionOperation.GetRoleType();
            roleTypes.Add("", 0);
            _tbRoleType.DataSource = new BindingSource(roleTypes , null);
            _tbRoleType.DisplayMember = "Key";
            _tbRoleType.ValueMember = "Value";
            // Sets the starting selection by position; the bound list must hold at least five
            // entries or this throws.
            _tbRoleType.SelectedIndex = 4;


            _role = role;
            _roleList = roleList;
	    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this._tbRoleName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this._tbRoleType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tbRoleName)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(216, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Role Name :";
            // 
            // _tbRoleName
            // 
            this._tbRoleName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._tbRoleName.Location = new System.Drawing.Point(8, 24);
            this._tbRoleName.MaxLength = 500;
            this._tbRoleName.Name = "_tbRoleName";
            this._tbRoleName.Size = new System.Drawing.Size(216, 21);
            this._tbRoleName.TabIndex = 1;
            // 
            // _btnOK
            // 
            this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOK.Location = new System.Drawing.Point(74, 98);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(72, 24);
            this._btnOK.TabIndex = 2;
            this._btnOK.Text = "OK";
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(152, 98);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(72, 24);
            this._btnCancel.TabIndex = 3;
            this._btnCancel.Text = "Cancel";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(8, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(216, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Role Type :";
            // 
            // _tbRoleType
            // 
            this._tbRoleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._tbRoleType.FormattingEnabled = true;
            this._tbRoleType.Items.AddRange(new object[] {
            ""});
            this._tbRoleType.Location = new System.Drawing.Point(8, 67);
            this._tbRoleType.Name = "_tbRoleType";
            this._tbRoleType.Size = new System.Drawing.Size(216, 21);
            this._tbRoleType.TabIndex = 5;
            // 
            // RoleEntityManager
            // 
            this.AcceptButton = this._btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(234, 134);
            this.Controls.Add(this._tbRoleType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this._tbRoleName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RoleEntityManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Role";
            this.Load += new System.EventHandler(this.RoleEntityManager_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this._tbRoleName, 0);
            this.Controls.SetChildIndex(this._btnOK, 0);
            this.Controls.SetChildIndex(this._btnCancel, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this._tbRoleType, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tbRoleName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        private void _btnOK_Click(object sender, EventArgs e)
        {
            ButtonClick();
        }

        public void ButtonClick()
        {
            string name = _tbRoleName.Text.Trim();
            if (!CheckName(name))
            {
                // The OK button's DialogResult is applied to the form before Click runs. Setting
                // it back to None keeps the dialog open so the name can be corrected.
                this.DialogResult = DialogResult.None;
                return;
            }

            _role.Name = name;
            // SelectedItem is a KeyValuePair because of the BindingSource over the dictionary;
            // choosing the empty entry stores 0.
            _role.SystemRolesId = ((KeyValuePair<string, int>)_tbRoleType.SelectedItem).Value;
        }

        /// <summary>
        /// Rejects an empty name, or a name already used by a role with a different ID; the
        /// comparison is exact and case-sensitive. Each failure shows a warning and selects the
        /// text box contents.
        /// </summary>
        private bool CheckName(string name)
        {
           
            if (name == string.Empty)
            {
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.FILL_LOCATION_NAME), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _tbRoleName.Select();
                _tbRoleName.SelectAll();
                return false;
            }

            bool existed = false;
            foreach (RolePermissionEntity r in _roleList)
            {
                if (r.Role.ID != _role.ID && r.Role.Name == name)
                {
                    existed = true;
                    break;
                }
            }

            if (existed)
            {
                MessageBox.Show(this, string.Format(ResManager.GetString(ResourceMessage.LOCATION_ALREADY_EXISTED), name), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _tbRoleName.Select();
                _tbRoleName.SelectAll();
                return false;
            }

        return  true;
        }

	    private void RoleEntityManager_Load(object sender, EventArgs e)
	    {
	        // Shows the role's current name when the form loads.
	        this._tbRoleName.Text = _role.Name;
	    }
    }
}
