/*
 * Runs a user control that edits one postal address, with street, second street, city, zip and
 * state fields inside a group box. At run time the constructor fills the state drop-down with a
 * blank first entry followed by the states fetched from the service. It also applies the localized
 * zip mask and sets the State and Zip label captions from the application dataset. Writable
 * properties and SetData push values into the controls, and the ICustomerAddress members read the
 * same controls back.
 */
using System;
using System.Windows.Forms;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Business.Dictionaries;
using BusinessBase;
using MelreVex.Wireless.Service;

namespace MelreVex.Wireless.Client.Sales
{
	public class BillShipToControl : System.Windows.Forms.UserControl, ICustomerAddress
	{
		private System.Windows.Forms.GroupBox groupBox1;
		public Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtAddressZipCode;
		public System.Windows.Forms.TextBox txtAddressCity;
		public System.Windows.Forms.TextBox txtAddressTwo;
		public System.Windows.Forms.TextBox txtAddressOne;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.ComboBox cbAddressState;

		private System.ComponentModel.Container components = null;
		private string _primaryPhone;

		public BillShipToControl()
		{
			InitializeComponent();
			// The service request and the dataset lookups run only when DesignMode is false and
			// Site is null, so a designer-hosted instance keeps its plain designer setup.
			if (!DesignMode && this.Site == null)
			{
				FLCollection states = new FLCollection(typeof(State));

				// A state whose Code is a single space is added first, which makes index 0 the
				// blank "no state" choice used by the constructor and by the AddressStateName
				// setter.
				State newState = new State();
				newState.Code = " ";
				states.Add(newState);

				ServiceMessage sm = new ServiceMessage();
				sm.AddQuery("States", new State());
				sm = TransportFacade.GetItems(sm);

				// The fetched states are merged into the collection that already holds the blank
				// entry.
				states.Merge((FLCollection)sm.GetValue("States"));

				this.cbAddressState.DataSource	= states;
				this.cbAddressState.DisplayMember	= "Code";
				this.cbAddressState.ValueMember		= "Code";

				this.cbAddressState.SelectedIndex	= 0;

				this.txtAddressZipCode.InputMask = ValnoLia.Localization.LocalizationUtil.ZipCodeMask;

				// Each caption comes from the first LocalizationLabels row whose ReferenceCaption
				// matches; the Select result is cast to the typed row array before indexing.
				WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[] stateLabels = WirelessClient.ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'") as WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[];
				WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[] zipLabels = WirelessClient.ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[];

				label4.Text = stateLabels[0].Caption;

				label5.Text = zipLabels[0].Caption;
			}
		}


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


		#region Component Designer generated code

		private void InitializeComponent()
		{
			groupBox1 = new System.Windows.Forms.GroupBox();
			txtAddressZipCode = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			txtAddressCity = new System.Windows.Forms.TextBox();
			txtAddressTwo = new System.Windows.Forms.TextBox();
			txtAddressOne = new System.Windows.Forms.TextBox();
			label5 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			cbAddressState = new System.Windows.Forms.ComboBox();
			groupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(txtAddressZipCode);
			groupBox1.Controls.Add(txtAddressCity);
			groupBox1.Controls.Add(txtAddressTwo);
			groupBox1.Controls.Add(txtAddressOne);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(cbAddressState);
			groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBox1.Location = new System.Drawing.Point(0, 0);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(230, 116);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			// 
			// txtAddressZipCode
			// 
			txtAddressZipCode.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Text;
			txtAddressZipCode.Location = new System.Drawing.Point(46, 86);
			txtAddressZipCode.Name = "txtAddressZipCode";
			txtAddressZipCode.Size = new System.Drawing.Size(57, 20);
			txtAddressZipCode.TabIndex = 64;
			// 
			// txtAddressCity
			// 
			txtAddressCity.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtAddressCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			txtAddressCity.Location = new System.Drawing.Point(46, 64);
			txtAddressCity.MaxLength = 50;
			txtAddressCity.Name = "txtAddressCity";
			txtAddressCity.Size = new System.Drawing.Size(176, 20);
			txtAddressCity.TabIndex = 58;
			// 
			// txtAddressTwo
			// 
			txtAddressTwo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtAddressTwo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			txtAddressTwo.Location = new System.Drawing.Point(46, 42);
			txtAddressTwo.MaxLength = 256;
			txtAddressTwo.Name = "txtAddressTwo";
			txtAddressTwo.Size = new System.Drawing.Size(176, 20);
			txtAddressTwo.TabIndex = 57;
			// 
			// txtAddressOne
			// 
			txtAddressOne.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtAddressOne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			txtAddressOne.Location = new System.Drawing.Point(46, 20);
			txtAddressOne.MaxLength = 256;
			txtAddressOne.Name = "txtAddressOne";
			txtAddressOne.Size = new System.Drawing.Size(176, 20);
			txtAddressOne.TabIndex = 56;
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(10, 88);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(22, 13);
			label5.TabIndex = 63;
			label5.Text = "Zip";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(124, 88);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(32, 13);
			label4.TabIndex = 62;
			label4.Text = "State";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(10, 66);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(24, 13);
			label3.TabIndex = 61;
			label3.Text = "City";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(10, 22);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(35, 13);
			label2.TabIndex = 60;
			label2.Text = "Street";
			// 
			// cbAddressState
			// 
			cbAddressState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbAddressState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cbAddressState.Location = new System.Drawing.Point(158, 86);
			cbAddressState.Name = "cbAddressState";
			cbAddressState.Size = new System.Drawing.Size(64, 21);
			cbAddressState.TabIndex = 59;
			// 
			// BillShipToControl
			// 
			Controls.Add(groupBox1);
			Name = "BillShipToControl";
			Size = new System.Drawing.Size(230, 116);
			Load += new System.EventHandler(BillShipToControl_Load);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);

		}
		#endregion

		public string AddressStreetFirst {get{return txtAddressOne.Text;} set{txtAddressOne.Text=value;}}
		public string AddressStreetSecond {get{return txtAddressTwo.Text;} set{txtAddressTwo.Text=value;}}
		public string AddressCity {get{return txtAddressCity.Text;} set{txtAddressCity.Text=value;}}
		public string AddressZipCode {get{return txtAddressZipCode.Text;} set{txtAddressZipCode.Text=value;}}
		public string AddressStateName 
		{
			get
			{
				return cbAddressState.Text;
			}
			set 
			{
				// A null state selects the blank first entry instead of searching the list.
				if (value == null)
				{
					cbAddressState.SelectedIndex = 0;
					return;
				}

				// Items are compared by their displayed Code, trimmed and lower-cased, so " ca"
				// selects the item shown as "CA".
				foreach (object item in cbAddressState.Items)
				{
					// Matching ignores case and surrounding spaces; the items are the states, shown by their code.
					if (item != null && cbAddressState.GetItemText(item).Trim().ToLower() == value.Trim().ToLower())
					{
						cbAddressState.SelectedItem = item;
						return;
					}
				}
				
				// When no item matches, the raw value is assigned to the combo box's Text.
				cbAddressState.Text = value; 
			}
		}

		/// <summary>
		/// The caption is the group box's title.
		/// </summary>
		public string Caption   {get{return groupBox1.Text;} set {groupBox1.Text = value;}}

		/// <summary>
		/// Clears the five visible fields; PrimaryPhone keeps its value.
		/// </summary>
		public void SetEmpty()
		{
			txtAddressOne.Text = txtAddressTwo.Text = txtAddressCity.Text = txtAddressZipCode.		Text = cbAddressState.Text = string.Empty;
		}

		#region ICustomerAddress Members

		public string StateName	  { get { return cbAddressState.Text; } }
		public string StreetTwo   { get { return txtAddressTwo.Text; } }
		public string City		  { get { return txtAddressCity.Text; } }
		public string ZipCode	  { get { return txtAddressZipCode.Text; } }
		public string StreetOne	  { get { return txtAddressOne.Text; } }
		/// <summary>
		/// The phone number lives only in this field and is shown by no control, so it passes
		/// through SetData unchanged.
		/// </summary>
		public string PrimaryPhone { get { return _primaryPhone; } set { _primaryPhone=value; } }

		#endregion

		/// <summary>
		/// The state is assigned last and goes through the AddressStateName setter's matching
		/// rules.
		/// </summary>
		public void SetData(string streetOne, string streetTwo, string city, string zipCode, string stateName, string primaryPhone)
		{
			PrimaryPhone = primaryPhone;  
			AddressStreetFirst = streetOne;
			AddressStreetSecond = streetTwo;
			AddressCity = city;
			AddressZipCode = zipCode;
			AddressStateName = stateName;
		}

		private void BillShipToControl_Load(object sender, EventArgs e) {}
	}
}
