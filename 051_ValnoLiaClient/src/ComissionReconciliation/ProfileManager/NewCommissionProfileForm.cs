/*
 * A dialog for creating a commission profile: the user picks a type (Payable or Receivable),
 * enters a code and a name, and presses Add. Add rejects empty fields and codes that the
 * caller-supplied existence check reports as taken. It then builds a ProfileData stamped with
 * today's date, the current user name and the optional parent ID. The nested ProfileCreator sends
 * that data to the profile loader service. The service's reply is kept in ProfileData and the
 * dialog closes with OK. The second constructor pre-fills the fields from a parent profile and
 * locks the type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DaldeNo.Api;
using ValnoLia.Contract.ComissionReconciliation.ProfileManager;
using ProfileListSchema = ValnoLia.Contract.DiscountManager.ProfileListSchema;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Dictionaries;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client;
using Infragistics.Win;
using WirelessClient;

namespace ValnoLia.Client.ComissionReconciliation.ProfileManager
{
  internal class NewCommissionProfileForm : WirelessBaseForm
  {
    private ProfileData _profileData;
    /// <summary>
    /// -1 means the profile has no parent. Only the parent constructor changes it, and btAdd_Click
    /// passes it into the new ProfileData.
    /// </summary>
    private int _parentProfile = -1;
    /// <summary>
    /// Called with the entered code and expected to return true when that code is already used.
    /// When null, the duplicate check is skipped.
    /// </summary>
    private IsProfileExist _profExist;

    private System.ComponentModel.IContainer components;
    private Infragistics.Win.UltraWinEditors.UltraOptionSet rbProfileType;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor edProfileName;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor edProfileCode;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    private Infragistics.Win.Misc.UltraButton btCancel;
    private Infragistics.Win.Misc.UltraButton btAdd;
    private Infragistics.Win.Misc.UltraLabel lbDesc;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
    private System.Windows.Forms.ErrorProvider errorProvider;

    internal NewCommissionProfileForm()
    {
      InitializeComponent();
    }

    internal NewCommissionProfileForm(ProfileData parent, IsProfileExist profExist)
    {
      InitializeComponent();

      // The parent must not be null. Disabling the type option afterwards keeps the new profile on
      // the parent's manager type.
      _parentProfile = parent.ID;
      _profExist = profExist;
      rbProfileType.Value = (int)parent.ManagerType;
      rbProfileType.Enabled = false;
      edProfileName.Text = parent.ProfileName;
      edProfileCode.Text = parent.Code;
     
    }

    /// <summary>
    /// Stays null until Add succeeds, so callers should read it only after the dialog returns
    /// DialogResult.OK.
    /// </summary>
    internal ProfileData ProfileData
    {
      get { return _profileData; }
      set { _profileData = value; }
    }

    /// <summary>
    /// Returns at the first empty field, so at most one error icon shows at a time. Setting an
    /// empty message clears an earlier error once the field is filled. Text made only of spaces
    /// passes.
    /// </summary>
    private bool ValidateData()
    {

      if (string.Empty == edProfileName.Text)
      {
        errorProvider.SetError(edProfileName, GetLocalizedString("ProfileNameRequired"));
        return false;
      }
      else
        errorProvider.SetError(edProfileName, "");
      if (string.Empty == edProfileCode.Text)
      {
        errorProvider.SetError(edProfileCode, GetLocalizedString("CodeRequired"));
        return false;
      }
      else
        errorProvider.SetError(edProfileCode, "");
      return true;
    }

    private void btAdd_Click(object sender, EventArgs e)
    {
      if (!ValidateData())
        return;
      // Runs after ValidateData, so the delegate never receives an empty code.
      if (_profExist != null && _profExist(edProfileCode.Text))
      {
        MessageBox.Show(this, string.Format(ResManager.GetString(ResourceMessage.ProfileAlreadyExists), this.edProfileName.Text), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }

      // The option items carry data values 0 and 1, which are cast straight to ProfileType.
      ProfileType profileType = (ProfileType) rbProfileType.Value;
      int verId = (DictionarySource.LookupDictionaryObject("SysUsers", WorkspaceCore.GetCurrentLoginedUserID(), false) 
        as SYS_usersItem).LastVersionID;
      _profileData = new ProfileData(profileType, edProfileCode.Text, edProfileName.Text, true
                                           , DateTime.Today, ApplicationClient.Instance.UserName, _parentProfile);

      // If the service call throws, the dialog stays open and DialogResult is not set to OK.
      _profileData = ProfileCreator.CreateProfile(_profileData);
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    #region Profile Creator
    private class ProfileCreator
    {
      /// <summary>
      /// Any exception while getting the client, and a null client, both surface as
      /// NotImplementedException.
      /// </summary>
      internal static ProfileData CreateProfile(ProfileData data)
      {
        WirelessSvcClient<IProfileLoaderService> loaderService;
        try
        {
          loaderService =
            MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient
              <IProfileLoaderService>();
        }
        catch 
        {
          throw new System.NotImplementedException("IProfileLoaderService does not implemented.");
        }
        if (loaderService == null)
          throw new System.NotImplementedException("IProfileLoaderService does not implemented.");


        ProfileListSchema sch = data.Convert2Schema();
        sch = loaderService.ServiceOperation(o => o.CreateProfile(sch), null);
        // Only the first entry of the returned list is read; an empty list would throw here.
        return ProfileData.RestoreFromSchema(sch.ProfileList[0]);
      }
    }
    #endregion Profile Creator

    private void rbProfileType_ValueChanged(object sender, EventArgs e)
    {
      // Only Payable gets its own text; any other value shows the receivable description.
      if ((int)rbProfileType.Value == (int) ProfileType.Payable )
        lbDesc.Text = GetLocalizedString("lbDesc/");
      else
        lbDesc.Text = GetLocalizedString("ReceivableDesc");
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      this.rbProfileType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.edProfileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.edProfileCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
      this.btCancel = new Infragistics.Win.Misc.UltraButton();
      this.btAdd = new Infragistics.Win.Misc.UltraButton();
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.lbDesc = new Infragistics.Win.Misc.UltraLabel();
      this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
      ((System.ComponentModel.ISupportInitialize)(this.rbProfileType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edProfileName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edProfileCode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
      this.ultraGroupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // rbProfileType
      // 
      this.rbProfileType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.rbProfileType.CheckedIndex = 0;
      this.rbProfileType.ItemAppearance = appearance1;
      valueListItem1.DataValue = 0;
      valueListItem1.DisplayText = "Payable";
      valueListItem2.DataValue = 1;
      valueListItem2.DisplayText = "Receivable";
      this.rbProfileType.Items.Add(valueListItem1);
      this.rbProfileType.Items.Add(valueListItem2);
      this.rbProfileType.ItemSpacingVertical = 5;
      this.rbProfileType.Location = new System.Drawing.Point(6, 19);
      this.rbProfileType.Name = "rbProfileType";
      this.rbProfileType.Size = new System.Drawing.Size(106, 48);
      this.rbProfileType.TabIndex = 10;
      this.rbProfileType.Text = "Payable";
      this.rbProfileType.TextIndentation = 1;
      this.rbProfileType.ValueChanged += new System.EventHandler(this.rbProfileType_ValueChanged);
      // 
      // ultraLabel1
      // 
      appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
      this.ultraLabel1.Appearance = appearance2;
      this.ultraLabel1.Location = new System.Drawing.Point(4, 112);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(78, 23);
      this.ultraLabel1.TabIndex = 1;
      this.ultraLabel1.Text = "Profile Name";
      // 
      // edProfileName
      // 
      this.edProfileName.Location = new System.Drawing.Point(88, 112);
      this.edProfileName.Name = "edProfileName";
      this.edProfileName.Size = new System.Drawing.Size(408, 21);
      this.edProfileName.TabIndex = 30;
      // 
      // ultraLabel2
      // 
      appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
      this.ultraLabel2.Appearance = appearance3;
      this.ultraLabel2.Location = new System.Drawing.Point(41, 88);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(41, 23);
      this.ultraLabel2.TabIndex = 3;
      this.ultraLabel2.Text = "Code";
      // 
      // edProfileCode
      // 
      this.edProfileCode.Location = new System.Drawing.Point(88, 85);
      this.edProfileCode.Name = "edProfileCode";
      this.edProfileCode.Size = new System.Drawing.Size(93, 21);
      this.edProfileCode.TabIndex = 20;
      // 
      // ultraGroupBox1
      // 
      this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular3D;
      this.ultraGroupBox1.Location = new System.Drawing.Point(2, 166);
      this.ultraGroupBox1.Name = "ultraGroupBox1";
      this.ultraGroupBox1.Size = new System.Drawing.Size(504, 10);
      this.ultraGroupBox1.SupportThemes = false;
      this.ultraGroupBox1.TabIndex = 6;
      // 
      // btCancel
      // 
      this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btCancel.Location = new System.Drawing.Point(421, 182);
      this.btCancel.Name = "btCancel";
      this.btCancel.Size = new System.Drawing.Size(75, 23);
      this.btCancel.TabIndex = 45;
      this.btCancel.Text = "Cancel";
      // 
      // btAdd
      // 
      this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btAdd.Location = new System.Drawing.Point(340, 182);
      this.btAdd.Name = "btAdd";
      this.btAdd.Size = new System.Drawing.Size(75, 23);
      this.btAdd.TabIndex = 40;
      this.btAdd.Text = "Add";
      this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      // 
      // lbDesc
      // 
      this.lbDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lbDesc.Location = new System.Drawing.Point(118, 19);
      this.lbDesc.Name = "lbDesc";
      this.lbDesc.Size = new System.Drawing.Size(380, 48);
      this.lbDesc.TabIndex = 9;
      this.lbDesc.Text = "The commission amounts used in this profile describe how much master dealer will be paying to the sub-agents with this profile.";
      // 
      // ultraGroupBox2
      // 
      this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
      this.ultraGroupBox2.Controls.Add(this.rbProfileType);
      this.ultraGroupBox2.Controls.Add(this.lbDesc);
      this.ultraGroupBox2.Location = new System.Drawing.Point(2, 3);
      this.ultraGroupBox2.Name = "ultraGroupBox2";
      this.ultraGroupBox2.Size = new System.Drawing.Size(504, 73);
      this.ultraGroupBox2.SupportThemes = false;
      this.ultraGroupBox2.TabIndex = 10;
      this.ultraGroupBox2.Text = "Profile Type";
      // 
      // NewCommissionProfileForm
      // 
      this.AcceptButton = this.btAdd;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btCancel;
      this.ClientSize = new System.Drawing.Size(506, 210);
      this.Controls.Add(this.ultraGroupBox2);
      this.Controls.Add(this.btAdd);
      this.Controls.Add(this.btCancel);
      this.Controls.Add(this.ultraGroupBox1);
      this.Controls.Add(this.edProfileCode);
      this.Controls.Add(this.ultraLabel2);
      this.Controls.Add(this.edProfileName);
      this.Controls.Add(this.ultraLabel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "NewCommissionProfileForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "New Commission Profile";
      ((System.ComponentModel.ISupportInitialize)(this.rbProfileType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edProfileName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edProfileCode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
      this.ultraGroupBox2.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
