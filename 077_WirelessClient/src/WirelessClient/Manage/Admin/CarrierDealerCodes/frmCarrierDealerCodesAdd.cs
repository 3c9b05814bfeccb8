/*
 * Shows a dialog that either adds a dealer code to a carrier or edits an existing one, depending
 * on which constructor is used. The two-argument constructor stores the existing item in _newItem.
 * button_Add_Click uses whether that field is null to choose between the create path and the
 * update path. Creating sends the new item's changes in an FLCollection through
 * TransportFacade.Save and raises DealerCodeCreated with the first item of the returned
 * collection. Updating sends the changes under the "UpdateDealerCode" query and ignores the reply.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BusinessBase;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;

namespace WirelessClient.Manage.Admin.CarrierDealerCodes
{
    public class frmCarrierDealerCodesAdd : WirelessBaseForm

    {
        private Container components;
        private MelreVex.Business.CarrierItem       _carrierItem;
        private Label                         label1;
        private TextBox                  textBox_Code;
        private Button                button_Add;
        private Button                button_Cancel;
        private CheckBox              cbxActive;
        /// <summary>
        /// Null in add mode and holds the edited item in update mode; button_Add_Click checks it
        /// for null to pick the save path.
        /// </summary>
        private DealerCodesItem _newItem;

        public frmCarrierDealerCodesAdd(MelreVex.Business.CarrierItem item)
            : base(ApplicationClient.Instance)
        {
            InitializeComponent();
            Init(item);
        }


        public frmCarrierDealerCodesAdd(
            MelreVex.Business.CarrierItem carrierItem,
                DealerCodesItem dealerCodeItem)
            : base(ApplicationClient.Instance)
        {
            InitializeComponent();
            Init2(carrierItem, dealerCodeItem);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.textBox_Code = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Add = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.cbxActive = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Name = "btnAccept";
            // 
            // textBox_Code
            // 
            this.textBox_Code.Location = new System.Drawing.Point(16, 24);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new System.Drawing.Size(264, 20);
            this.textBox_Code.TabIndex = 0;
            this.textBox_Code.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Dealer Code:";
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(40, 80);
            this.button_Add.Name = "button_Add";
            this.button_Add.TabIndex = 2;
            this.button_Add.Text = "Add";
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(160, 80);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // cbxActive
            // 
            this.cbxActive.Checked = true;
            this.cbxActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxActive.Location = new System.Drawing.Point(16, 56);
            this.cbxActive.Name = "cbxActive";
            this.cbxActive.Size = new System.Drawing.Size(104, 16);
            this.cbxActive.TabIndex = 1;
            this.cbxActive.Text = "Active";
            // 
            // frmCarrierDealerCodesAdd
            // 
            this.AcceptButton = this.button_Add;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(296, 109);
            this.Controls.Add(this.cbxActive);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Code);
            this.Controls.Add(this.button_Cancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCarrierDealerCodesAdd";
            this.Text = "Add Dealer Code <";
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.textBox_Code, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Add, 0);
            this.Controls.SetChildIndex(this.cbxActive, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.ResumeLayout(false);

        }
        #endregion

        private void Init(MelreVex.Business.CarrierItem item)
        {
            _carrierItem = item;
            // Appends the carrier name to the designer title "Add Dealer Code <" and closes the
            // bracket, so a carrier named X gives "Add Dealer Code <X>".
            this.Text = this.Text + _carrierItem.carriername + ">";
        }


        private void Init2(
                   MelreVex.Business.CarrierItem carierItem,
                      DealerCodesItem dealerCodeItem)
        {
            _carrierItem = carierItem;
            _newItem = dealerCodeItem;
            // Replaces the whole title instead of appending, so the designer's "Add" wording does
            // not remain in update mode.
            this.Text = "Update Dealer Code <" + _carrierItem.carriername + ">";
            button_Add.Text = "Update";
            textBox_Code.Text = _newItem.DealerCode.ToString();
            cbxActive.Checked = _newItem.Active;
        }


        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void button_Add_Click(object sender, System.EventArgs e)       
        {
            if (_newItem == null)
            {
                // An empty code box returns without saving or closing, leaving the dialog open for
                // correction.
                if (textBox_Code.Text.Length > 0)
                {
                    _newItem = new DealerCodesItem();
                    _newItem.Carrier = new ForeignKey(_carrierItem);
                    _newItem.DealerCode = textBox_Code.Text;
                    _newItem.Active = cbxActive.Checked;

                    FLCollection coll = new FLCollection(typeof(DealerCodesItem));
                    coll.Add(_newItem.GetChanges());

                    ServiceMessage serviceMessage = new ServiceMessage();
                    serviceMessage.AddQuery("FLCollection", coll);

                    serviceMessage = TransportFacade.Save(serviceMessage);
                    // Listeners receive the first item read back from the reply's "FLCollection"
                    // entry, not the local _newItem.
                    OnDealerCodeCreated((DealerCodesItem) ((FLCollection) serviceMessage.GetValue("FLCollection"))[0]);
                }
                else
                {
                    return;
                }
            }

            else
            {
                if (textBox_Code.Text.Length > 0)
                {
                    _newItem.Carrier = new ForeignKey(_carrierItem);
                    _newItem.DealerCode = textBox_Code.Text;
                    _newItem.Active = cbxActive.Checked;

                    ServiceMessage serviceMessage = new ServiceMessage();
                    serviceMessage.AddQuery ("UpdateDealerCode", _newItem.GetChanges());
                    // The reply is not read and no event is raised, so callers see the update only
                    // through the item they passed in, which was modified in place above.
                    TransportFacade.Save(serviceMessage);
                } 
                else
                {
                    return;
                }
            }
            Close();
        }


        public event DealerCodeCreatedHandler DealerCodeCreated;
        private void OnDealerCodeCreated(DealerCodesItem dealerCode)
        {
            // Copying the delegate to a local before the null check means a handler removed
            // between the check and the call cannot cause a null invocation.
            DealerCodeCreatedHandler ev = DealerCodeCreated;
            if (ev != null)
            {
                ev(dealerCode);
            }
        }
    }
}
