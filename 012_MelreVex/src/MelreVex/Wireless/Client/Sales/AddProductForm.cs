/*
 * Shows a dialog of buttons for adding products or services at the cash register, and reports
 * which one the user picked. The constructor first fills the imported activation extension through
 * MEF, then builds the designer layout. On load the form hides buttons based on credit-check site
 * settings, permissions, the cash register's toolbar tools and configuration. It also inserts
 * buttons for bill-payment service providers and sets the form height from the number of visible
 * buttons. A click stores a Commands value in Command, and for some buttons a tag in Context.Tag,
 * then closes the form. Form and Context must therefore be set before the dialog is shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClientLibraryLinker;
using wireless.contract.security;
using wscommon;
using MelreVex.Wireless.Client.Sales;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Client.Chromium;
using ValnoLia.Client.CreditChecks;
using ValnoLia.Client.Modules.BillPayment;
using ValnoLia.Client.PoleDisplay;
using ValnoLia.Common;
using ValnoLia.Common.Calculation;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using ValnoLia.Documents.UI;
using ValnoLia.Localization;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Security.Cryptography;
using WW.Common.Data;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Reflection;
using System.ComponentModel.Composition.Primitives;
using System.Linq;
using System.IO;

namespace MelreVex.Wireless.Client.Sales
{
	public class AddProductForm : LocalizationFormBase
	{

		/// <summary>
		/// Holds the child-service popup opened by ParentButtonService_Click until a service click
		/// or Dispose releases it.
		/// </summary>
		private Form popupForm;
		/// <summary>
		/// Used both for the designer button sizes and to stack buttons in the popup, one
		/// IMG_BTN_HEIGHT apart.
		/// </summary>
		private const int IMG_BTN_WIDTH = 200;
		private const int IMG_BTN_HEIGHT = 48;
		/// <summary>
		/// Load refuses ReturnWOReceipt and FRU by warning the user and closing at once.
		/// </summary>
		internal enum Mode
		{
			Normal = 0,
			ReturnWOReceipt = 1, 		// This is return activated line WO Original receipt
			ESNExchange = 2,			// This is ESN exchange a new device
			FRU = 3
		}

		#region Fields

		/// <summary>
		/// Stays null when the form closes without a choice, through the close button or a refusal
		/// in Load.
		/// </summary>
		internal Commands? Command = null;
		internal object Tag;
		/// <summary>
		/// Cash register form whose toolBarManager HandleButton reads during Load, so it must be
		/// assigned before the form is shown.
		/// </summary>
		internal CashRegisterForm Form;
		internal Mode ShowMode = Mode.Normal;
		/// <summary>
		/// Receives the clicked button's Tag for credit-check and external-service commands.
		/// </summary>
		internal Context Context;
		/// <summary>
		/// Stays null when the extension assembly file is absent, which also leaves Extension null.
		/// </summary>
		private CompositionContainer _container;
		#endregion

		#region Controls & UI

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		#region UI

		private UltraPanel panelBottom;
		private UltraLabel labelLine;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
		private ImageButton buttonTradeIn;
		private ImageButton buttonCardAuthorization;
		private ImageButton buttonActivationSale;
		private ImageButton buttonRalbeLiaActivation;
		private ImageButton buttonRalbeLia;
		private ImageButton buttonTIO;
		private ImageButton buttonEPayEPins;
		private UltraPanel panelLeft;
		private UltraLabel labelTop;
		private UltraLabel labelBottom;
		private UltraPanel ultraPanel1;
		private UltraLabel ultraLabel1;
		private UltraLabel ultraLabel2;
		private ImageButton buttonClose;
		private ImageButton buttonVerizonWest;
		private ImageButton buttonVerizonEast;
		private ImageButton buttonVerizonSouth;
		private ImageButton buttonVerizonMidWest;
		private ImageButton buttonSprint;
		private ImageButton buttonNextel;
		private ImageButton buttonAlltel;
		private ImageButton buttonUSCellular;
		private ImageButton buttonCricket;
		private ImageButton buttonCelluphone;
		private ImageButton buttonMetroPCS;
		private ImageButton buttonDataScape;
		private ImageButton buttonTMobile;

		#endregion

		#endregion

		#region Constructor

		public AddProductForm()
		{
			// Runs before InitializeComponent, so Extension is already decided by the time Load
			// runs.
			Compose();
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void AddProductForm_Load(object sender, System.EventArgs e)
		{
			if(ShowMode == Mode.ReturnWOReceipt || ShowMode == Mode.FRU)
			{
				MessageBox.Show("You can not add any products.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Close();
				return;
			}

			this.flowLayoutPanel.SuspendLayout();

			// For each credit-check site row, the site is hidden when its configuration flag is
			// false or the credit-check permission is missing. The key pads the ID to two digits,
			// so ID 4 reads CreditCheckSite_04. The tag comparison uses the unpadded string "4",
			// which matches buttonVerizonWest.
			DataSet ds = CreditChecksManager.GetCreditCheckListStatic();
			foreach (DataRow row in ds.Tables["CheckSites"].Rows)
			{
				if ((ValnoLia.Documents.UI.WorkspaceCore.GetConfigurationParameterBool(string.Format("CreditChecks.CreditCheckSite_{0:00}", row["ID"])) == false) || 
					(WirelessClient.ApplicationClient.ItemPermission("M010A002S008") != Accessible.Accessible))
				{
                    string id = Convert.ToString(row["ID"]);
					foreach (System.Windows.Forms.Control ctrl in this.flowLayoutPanel.Controls)
					{
						if (ctrl.Tag as string == id)
						{
							ctrl.Visible = false;
						}
					}
				}
			}

			ValnoLia.Client.Modules.BillPayment.ServiceProvider[] services = FrmWizard.GetBillPaymentServices();
			// Starts one before the card authorization button, and the pre-increment below places
			// each service there. With that button at index 15, the first service goes to 15 and
			// pushes it to 16, and the next service goes to 16. Services therefore keep their
			// order directly ahead of card authorization.
			int newButtonIndex = flowLayoutPanel.Controls.GetChildIndex(this.buttonCardAuthorization) - 1;

			ComponentResourceManager resources = new ComponentResourceManager(typeof(SaleChooserPaintPage));
			EventHandler clickCommandDelegate = ExtService_Click;
			EventHandler clickParentButtonDelegate = ParentButtonService_Click;
			foreach (ServiceProvider serviceProvider in services)
			{
				// Only installed, active providers flagged ShowInAdd = 1 get a button, and the
				// repair bill-payment code is always left out.
				if (!serviceProvider.IsInstalled || !serviceProvider.IsActive || serviceProvider.ShowInAdd != 1 || serviceProvider.Code.Equals("BILLPAYMENT_REPAIR"))
				{
					continue;
				}

				// An empty Signature means no permission check is applied.
				if (serviceProvider.Signature.Length == 0 || WirelessClient.ApplicationClient.ItemPermission(serviceProvider.Signature) == Accessible.Accessible)
				{
					// A provider whose button cannot be created or added is skipped without a
					// message, and the loop goes on.
					try
					{
						ImageButton imageButton = ClientSalesHelper.createServiceButton(resources, serviceProvider);

						// Parent buttons open a popup of child services instead of issuing a
						// command directly.
						if (serviceProvider.GetProperty("IsParentButton") == "Y")
						{
							imageButton.Click += clickParentButtonDelegate;
						}
						else
						{
							imageButton.Click += clickCommandDelegate;
						}

						this.flowLayoutPanel.Controls.Add(imageButton);
						this.flowLayoutPanel.Controls.SetChildIndex(imageButton, ++newButtonIndex);
					}
					catch
					{
					}
				}
			}

			// Each button mirrors the Enabled and Visible state of the matching cash-register
			// toolbar tool.
			HandleButton(this.buttonActivationSale, "AddActivation");
			HandleButton(this.buttonEPayEPins, "EPins");
			HandleButton(this.buttonRalbeLia, "AddSELTAVO");
			HandleButton(this.buttonRalbeLiaActivation, "AddSELTAVOActivation");
			HandleButton(this.buttonTIO, "AddTIO");
			HandleButton(this.buttonTradeIn, "TradeIn");

            // When a MANUAL_ACTIVATION row exists, its flags replace the activation button's
            // visibility set by HandleButton just above. Without that row, the toolbar-based
            // visibility stands.
            WirelessDataSet.ww_ExternalServicesRow extNickel = WirelessClient.ApplicationClient.dataset.ww_ExternalServices.FirstOrDefault(dr => dr.Code.Equals("MANUAL_ACTIVATION"));

            if (extNickel != null)
            {
                buttonActivationSale.Visible = ((extNickel.Installed.ToUpper() == "Y" && extNickel.Active.ToUpper() == "Y" && extNickel.ShowInAdd == 1));
            }

			if (MelreVex.Wireless.Client.Config.GetConfigurationParameter("CashRegister.SplitPayment").ToString().ToUpper() != "YES" ||
				(bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.SuspendCCProcessing"))
			{
				this.buttonCardAuthorization.Visible = false;
			}

			// Card authorization shows only when split payment is "YES" (in any case), credit-card
			// processing is not suspended and the permission is granted.
			if (MelreVex.Wireless.Client.Config.GetConfigurationParameter("CashRegister.SplitPayment").ToString().ToUpper() != "YES" ||
				(bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.SuspendCCProcessing") ||
				WirelessClient.ApplicationClient.ItemPermission("M010A002S002F003") != Accessible.Accessible)
			{
				this.buttonCardAuthorization.Visible = false;
			}

			// Counts the visible controls in the panel, including the service buttons inserted
			// above.
			int count = 0;

			foreach (object ButtonsItem in this.flowLayoutPanel.Controls)
			{
				if (((System.Windows.Forms.Control)ButtonsItem).Visible)
				{
					count++;
				}
			}

			int n = 0;
			// Height grows in steps per three buttons, matching three buttons per row. For
			// example, 7 buttons gives 270, and more than 24 gives 610.
			if (count <= 3)
			{
				n = 160;
			}
			else if (count > 3 && count <= 6)
			{
				n = 215;
			}
			else if (count > 6 && count <= 9)
			{
				n = 270;
			}
			else if (count > 9 && count <= 12)
			{
				n = 325;
			}
			else if (count > 12 && count <= 15)
			{
				n = 375;
			}
			else if (count > 15 && count <= 18)
			{
				n = 430;
			}
			else if (count > 18 && count <= 21)
			{
				n = 495;
			}
			else if (count > 21 && count <= 24)
			{
				n = 555;
			}
			else
			{
				n = 610;
			}
			// Uses the count taken before the extension block below changes visibility.
			this.Height = n;
			// When an activation extension is loaded, its single flag sets the visibility of the
			// activation buttons and every carrier credit-check button. This overrides any hiding
			// done earlier in Load.
			if (Extension != null)
			{
				buttonActivationSale.Visible 
					= buttonRalbeLia.Visible 
					= buttonRalbeLiaActivation.Visible 
					= buttonTIO.Visible 
					= buttonAlltel.Visible 
					= buttonCelluphone.Visible 
					= buttonCricket.Visible 
					= buttonMetroPCS.Visible 
					= buttonNextel.Visible 
					= buttonUSCellular.Visible 
					= buttonSprint.Visible 
					= buttonTMobile.Visible
					= buttonVerizonWest.Visible
					= buttonVerizonEast.Visible
					= buttonVerizonSouth.Visible
					= buttonVerizonMidWest.Visible = Extension.IsActivationEnabled;
			}

			this.flowLayoutPanel.ResumeLayout();
		}

		private void ParentButtonService_Click(object sender, EventArgs e)
		{
			// The parent button's Tag holds its service code, which children reference through
			// their ParentButton property.
			string parentServiceCode = (string)((Control)sender).Tag;
			var serviceProviders = FrmWizard.GetBillPaymentServices();
			var parent = serviceProviders.FirstOrDefault(c => c.Code == parentServiceCode);

			if (parent == null)
			{
				return;
			}

			ComponentResourceManager resources = new ComponentResourceManager(typeof(SaleChooserPaintPage));
			// Children are filtered on installed, active and permission only; ShowInAdd is not
			// checked here.
			var children = serviceProviders.Where(c => c.GetProperty("ParentButton") == parentServiceCode
				&& c.IsInstalled && c.IsActive
				&& (c.Signature.Length == 0 || WirelessClient.ApplicationClient.ItemPermission(c.Signature) == Accessible.Accessible)).ToList();

			if (!children.Any())
			{
				return;
			}

			ServiceSelectorPopup serviceSelectorPopup = new ServiceSelectorPopup();

			serviceSelectorPopup.Text = parent.Caption;
			serviceSelectorPopup.Width = IMG_BTN_WIDTH;

			// Kept so that ExtService_Click can dispose the popup once a child service is chosen.
			popupForm = serviceSelectorPopup;

			int newButtonY = 0;
			foreach (var serviceProvider in children)
			{
				var imageButton = ClientSalesHelper.createServiceButton(resources, serviceProvider);
				imageButton.Click += ExtService_Click;

				serviceSelectorPopup.Controls.Add(imageButton);
				imageButton.Top = newButtonY;

				newButtonY += IMG_BTN_HEIGHT;
			}

			// Sizes the popup to fit the stacked buttons exactly; three children give 200 by 144.
			serviceSelectorPopup.ClientSize = new Size(IMG_BTN_WIDTH, newButtonY);
			// Modal, so a child's click runs ExtService_Click while this call is still open.
			serviceSelectorPopup.ShowDialog();
		}

		#endregion

		private void ButtonCreditChecks_Click(object sender, System.EventArgs e)
		{
			// Passes the site ID tag, for example "16" from buttonAlltel, to the CreditCheck
			// handler.
			this.Context.Tag = (sender as Control).Tag as string;
			ProcessCommand(Commands.CreditCheck);
		}

		private void ExtService_Click(object sender, System.EventArgs e)
		{
			// If the popup was closed without a choice, it stays referenced until the next service
			// click or the disposal of this form disposes it.
			if (popupForm != null)
			{
				popupForm.Dispose();
				popupForm = null;
			}

			var serviceButton = sender as ImageButton;
			// The button's Tag is passed on unchanged for the ExternalService handler to read.
			this.Context.Tag = serviceButton.Tag;
			ProcessCommand(Commands.ExternalService);
		}

		private void buttonTradeIn_Click(object sender, System.EventArgs e)
		{
			ProcessCommand(Commands.TradeIn);
		}

		private void buttonCardAuthorization_Click(object sender, System.EventArgs e)
		{
			ProcessCommand(Commands.CardAuthorization);
		}

		private void buttonActivationSale_Click(object sender, System.EventArgs e)
		{
			ProcessCommand(Commands.ActivationSale);
		}

		private void buttonRalbeLiaActivation_Click(object sender, System.EventArgs e)
		{
			ProcessCommand(Commands.PublicMobilActivation);
		}

		private void buttonTIO_Click(object sender, System.EventArgs e)
		{
			ProcessCommand(Commands.TIO);
		}

		private void buttonAlreRen_Click(object sender, EventArgs e)
		{
			ProcessCommand(Commands.AlreRen);
		}

		private void buttonPreCash_Click(object sender, EventArgs e)
		{
			ProcessCommand(Commands.PreCash);
		}

		private void buttonEPins_Click(object sender, System.EventArgs e)
		{
			ProcessCommand(Commands.EPin);
		}

		private void buttonRalbeLia_Click(object sender, System.EventArgs e)
		{
			ProcessCommand(Commands.RalbeLiaBillPayment);
		}

		/// <summary>
		/// The caller reads Command after the dialog closes, so it must be set before Close.
		/// </summary>
		private void ProcessCommand(Commands command)
		{
			Command = command;

			Close();
		}

		/// <summary>
		/// Filled by Compose from the extension assembly, and otherwise left null; Load checks for
		/// null before using it.
		/// </summary>
		[Import()]
		private ValnoLia.Contract.Extensions.Wireless.UIP.Activation.IActivationModuleExtension Extension { get; set; }

		private void Compose()
		{
			// The check and the load go by the application folder, not the current directory.
			if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
			{
				// Adding this form as a part lets the container fill the Import-marked Extension
				// from the assembly's exports.
				AssemblyCatalog catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
				CompositionBatch batch = new CompositionBatch();
				batch.AddPart(this);
				_container = new CompositionContainer(catalog);
				_container.Compose(batch);
			}
		}

		/// <summary>
		/// Shows the control only when the named toolbar tool exists and is both enabled and
		/// visible. A missing tool hides the control.
		/// </summary>
		private void HandleButton(System.Windows.Forms.Control control, string tool)
		{
			if (this.Form.toolBarManager.Tools.IndexOf(tool) != -1)
			{
				control.Visible = this.Form.toolBarManager.Tools[tool].SharedProps.Enabled;

				if (control.Visible)
				{
					control.Visible = this.Form.toolBarManager.Tools[tool].SharedProps.Visible;
				}
			}
			else
			{
				control.Visible = false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Releases a popup left open without a choice.
				if (popupForm != null)
				{
					popupForm.Dispose();
					popupForm = null;
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddProductForm));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonActivationSale = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonRalbeLiaActivation = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonAlltel = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonCelluphone = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonCricket = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonMetroPCS = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonNextel = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonSprint = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonTMobile = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonUSCellular = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonEPayEPins = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonRalbeLia = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonTIO = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonDataScape = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonTradeIn = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonCardAuthorization = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonVerizonWest = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonVerizonEast = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonVerizonSouth = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.buttonVerizonMidWest = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.panelBottom = new Infragistics.Win.Misc.UltraPanel();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.buttonClose = new MelreVex.Wireless.Client.Sales.ImageButton();
			this.panelLeft = new Infragistics.Win.Misc.UltraPanel();
			this.labelTop = new Infragistics.Win.Misc.UltraLabel();
			this.labelBottom = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.labelLine = new Infragistics.Win.Misc.UltraLabel();
			this.flowLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonActivationSale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonRalbeLiaActivation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAlltel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonCelluphone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonCricket)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonMetroPCS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonNextel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSprint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonTMobile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonUSCellular)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEPayEPins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonRalbeLia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonTIO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonDataScape)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonTradeIn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonCardAuthorization)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonVerizonWest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonVerizonEast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonVerizonSouth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonVerizonMidWest)).BeginInit();
			this.panelBottom.ClientArea.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonClose)).BeginInit();
			this.panelLeft.ClientArea.SuspendLayout();
			this.panelLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanel
			// 
			this.flowLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((byte)(54)), ((byte)(101)), ((byte)(144)));
			this.flowLayoutPanel.Controls.Add(this.buttonActivationSale);
			this.flowLayoutPanel.Controls.Add(this.buttonRalbeLiaActivation);
			this.flowLayoutPanel.Controls.Add(this.buttonAlltel);
			this.flowLayoutPanel.Controls.Add(this.buttonCelluphone);
			this.flowLayoutPanel.Controls.Add(this.buttonCricket);
			this.flowLayoutPanel.Controls.Add(this.buttonMetroPCS);
			this.flowLayoutPanel.Controls.Add(this.buttonNextel);
			this.flowLayoutPanel.Controls.Add(this.buttonSprint);
			this.flowLayoutPanel.Controls.Add(this.buttonTMobile);
			this.flowLayoutPanel.Controls.Add(this.buttonUSCellular);
			this.flowLayoutPanel.Controls.Add(this.buttonEPayEPins);
			this.flowLayoutPanel.Controls.Add(this.buttonRalbeLia);
			this.flowLayoutPanel.Controls.Add(this.buttonTIO);
			this.flowLayoutPanel.Controls.Add(this.buttonDataScape);
			this.flowLayoutPanel.Controls.Add(this.buttonTradeIn);
			this.flowLayoutPanel.Controls.Add(this.buttonCardAuthorization);
			this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel.Name = "flowLayoutPanel";
			this.flowLayoutPanel.Padding = new System.Windows.Forms.Padding(7, 14, 7, 7);
			this.flowLayoutPanel.Size = new System.Drawing.Size(633, 403);
			this.flowLayoutPanel.TabIndex = 23;
			// 
			// buttonActivationSale
			// 
			this.buttonActivationSale.BackColor = System.Drawing.Color.Transparent;
			this.buttonActivationSale.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonActivationSale.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonActivationSale.DownImage")));
			this.buttonActivationSale.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonActivationSale.HoverImage")));
			this.buttonActivationSale.Location = new System.Drawing.Point(10, 17);
			this.buttonActivationSale.Name = "buttonActivationSale";
			this.buttonActivationSale.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonActivationSale.NormalImage")));
			this.buttonActivationSale.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonActivationSale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonActivationSale.TabIndex = 16;
			this.buttonActivationSale.TabStop = false;
			this.buttonActivationSale.Click += new System.EventHandler(this.buttonActivationSale_Click);
			// 
			// buttonRalbeLiaActivation
			// 
			this.buttonRalbeLiaActivation.BackColor = System.Drawing.Color.Transparent;
			this.buttonRalbeLiaActivation.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonRalbeLiaActivation.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonRalbeLiaActivation.DownImage")));
			this.buttonRalbeLiaActivation.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonRalbeLiaActivation.HoverImage")));
			this.buttonRalbeLiaActivation.Location = new System.Drawing.Point(216, 17);
			this.buttonRalbeLiaActivation.Name = "buttonRalbeLiaActivation";
			this.buttonRalbeLiaActivation.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonRalbeLiaActivation.NormalImage")));
			this.buttonRalbeLiaActivation.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonRalbeLiaActivation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonRalbeLiaActivation.TabIndex = 17;
			this.buttonRalbeLiaActivation.TabStop = false;
			this.buttonRalbeLiaActivation.Click += new System.EventHandler(this.buttonRalbeLiaActivation_Click);
			// 
			// buttonAlltel
			// 
			this.buttonAlltel.BackColor = System.Drawing.Color.Transparent;
			this.buttonAlltel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonAlltel.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonAlltel.DownImage")));
			this.buttonAlltel.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonAlltel.HoverImage")));
			this.buttonAlltel.Location = new System.Drawing.Point(422, 17);
			this.buttonAlltel.Name = "buttonAlltel";
			this.buttonAlltel.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonAlltel.NormalImage")));
			this.buttonAlltel.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonAlltel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonAlltel.TabIndex = 36;
			this.buttonAlltel.TabStop = false;
			this.buttonAlltel.Tag = "16";
			this.buttonAlltel.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
			// 
			// buttonCelluphone
			// 
			this.buttonCelluphone.BackColor = System.Drawing.Color.Transparent;
			this.buttonCelluphone.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonCelluphone.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonCelluphone.DownImage")));
			this.buttonCelluphone.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonCelluphone.HoverImage")));
			this.buttonCelluphone.Location = new System.Drawing.Point(10, 71);
			this.buttonCelluphone.Name = "buttonCelluphone";
			this.buttonCelluphone.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonCelluphone.NormalImage")));
			this.buttonCelluphone.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonCelluphone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonCelluphone.TabIndex = 39;
			this.buttonCelluphone.TabStop = false;
			this.buttonCelluphone.Tag = "32";
			this.buttonCelluphone.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
			// 
			// buttonCricket
			// 
			this.buttonCricket.BackColor = System.Drawing.Color.Transparent;
			this.buttonCricket.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonCricket.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonCricket.DownImage")));
			this.buttonCricket.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonCricket.HoverImage")));
			this.buttonCricket.Location = new System.Drawing.Point(216, 71);
			this.buttonCricket.Name = "buttonCricket";
			this.buttonCricket.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonCricket.NormalImage")));
			this.buttonCricket.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonCricket.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonCricket.TabIndex = 38;
			this.buttonCricket.TabStop = false;
			this.buttonCricket.Tag = "34";
			this.buttonCricket.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
			// 
			// buttonMetroPCS
			// 
			this.buttonMetroPCS.BackColor = System.Drawing.Color.Transparent;
			this.buttonMetroPCS.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonMetroPCS.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonMetroPCS.DownImage")));
			this.buttonMetroPCS.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonMetroPCS.HoverImage")));
			this.buttonMetroPCS.Location = new System.Drawing.Point(422, 71);
			this.buttonMetroPCS.Name = "buttonMetroPCS";
			this.buttonMetroPCS.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonMetroPCS.NormalImage")));
			this.buttonMetroPCS.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonMetroPCS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonMetroPCS.TabIndex = 40;
			this.buttonMetroPCS.TabStop = false;
			this.buttonMetroPCS.Tag = "35";
			this.buttonMetroPCS.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
			// 
			// buttonNextel
			// 
			this.buttonNextel.BackColor = System.Drawing.Color.Transparent;
			this.buttonNextel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonNextel.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonNextel.DownImage")));
			this.buttonNextel.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonNextel.HoverImage")));
			this.buttonNextel.Location = new System.Drawing.Point(10, 125);
			this.buttonNextel.Name = "buttonNextel";
			this.buttonNextel.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonNextel.NormalImage")));
			this.buttonNextel.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonNextel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonNextel.TabIndex = 35;
			this.buttonNextel.TabStop = false;
			this.buttonNextel.Tag = "13";
			this.buttonNextel.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
			// 
			// buttonSprint
			// 
			this.buttonSprint.BackColor = System.Drawing.Color.Transparent;
			this.buttonSprint.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonSprint.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonSprint.DownImage")));
			this.buttonSprint.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonSprint.HoverImage")));
			this.buttonSprint.Location = new System.Drawing.Point(216, 125);
			this.buttonSprint.Name = "buttonSprint";
			this.buttonSprint.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonSprint.NormalImage")));
			this.buttonSprint.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonSprint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonSprint.TabIndex = 34;
			this.buttonSprint.TabStop = false;
			this.buttonSprint.Tag = "15";
			this.buttonSprint.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
			// 
			// buttonTMobile
			// 
			this.buttonTMobile.BackColor = System.Drawing.Color.Transparent;
			this.buttonTMobile.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonTMobile.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonTMobile.DownImage")));
			this.buttonTMobile.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonTMobile.HoverImage")));
			this.buttonTMobile.Location = new System.Drawing.Point(422, 125);
			this.buttonTMobile.Name = "buttonTMobile";
			this.buttonTMobile.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonTMobile.NormalImage")));
			this.buttonTMobile.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonTMobile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonTMobile.TabIndex = 52;
			this.buttonTMobile.TabStop = false;
			this.buttonTMobile.Tag = "3";
			this.buttonTMobile.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
			// 
			// buttonUSCellular
			// 
			this.buttonUSCellular.BackColor = System.Drawing.Color.Transparent;
			this.buttonUSCellular.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonUSCellular.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonUSCellular.DownImage")));
			this.buttonUSCellular.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonUSCellular.HoverImage")));
			this.buttonUSCellular.Location = new System.Drawing.Point(10, 179);
			this.buttonUSCellular.Name = "buttonUSCellular";
			this.buttonUSCellular.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonUSCellular.NormalImage")));
			this.buttonUSCellular.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonUSCellular.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonUSCellular.TabIndex = 37;
			this.buttonUSCellular.TabStop = false;
			this.buttonUSCellular.Tag = "20";
			this.buttonUSCellular.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
			// 
			// buttonEPayEPins
			// 
			this.buttonEPayEPins.BackColor = System.Drawing.Color.Transparent;
			this.buttonEPayEPins.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonEPayEPins.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonEPayEPins.DownImage")));
			this.buttonEPayEPins.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonEPayEPins.HoverImage")));
			this.buttonEPayEPins.Location = new System.Drawing.Point(216, 179);
			this.buttonEPayEPins.Name = "buttonEPayEPins";
			this.buttonEPayEPins.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonEPayEPins.NormalImage")));
			this.buttonEPayEPins.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonEPayEPins.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonEPayEPins.TabIndex = 21;
			this.buttonEPayEPins.TabStop = false;
			this.buttonEPayEPins.Click += new System.EventHandler(this.buttonEPins_Click);
			// 
			// buttonRalbeLia
			// 
			this.buttonRalbeLia.BackColor = System.Drawing.Color.Transparent;
			this.buttonRalbeLia.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonRalbeLia.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonRalbeLia.DownImage")));
			this.buttonRalbeLia.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonRalbeLia.HoverImage")));
			this.buttonRalbeLia.Location = new System.Drawing.Point(422, 179);
			this.buttonRalbeLia.Name = "buttonRalbeLia";
			this.buttonRalbeLia.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonRalbeLia.NormalImage")));
			this.buttonRalbeLia.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonRalbeLia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonRalbeLia.TabIndex = 22;
			this.buttonRalbeLia.TabStop = false;
			this.buttonRalbeLia.Click += new System.EventHandler(this.buttonRalbeLia_Click);
			// 
			// buttonTIO
			// 
			this.buttonTIO.BackColor = System.Drawing.Color.Transparent;
			this.buttonTIO.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonTIO.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonTIO.DownImage")));
			this.buttonTIO.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonTIO.HoverImage")));
			this.buttonTIO.Location = new System.Drawing.Point(10, 233);
			this.buttonTIO.Name = "buttonTIO";
			this.buttonTIO.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonTIO.NormalImage")));
			this.buttonTIO.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonTIO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonTIO.TabIndex = 18;
			this.buttonTIO.TabStop = false;
			this.buttonTIO.Click += new System.EventHandler(this.buttonTIO_Click);
			// 
			// buttonDataScape
			// 
			this.buttonDataScape.BackColor = System.Drawing.Color.Transparent;
			this.buttonDataScape.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonDataScape.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonDataScape.DownImage")));
			this.buttonDataScape.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonDataScape.HoverImage")));
			this.buttonDataScape.Location = new System.Drawing.Point(216, 233);
			this.buttonDataScape.Name = "buttonDataScape";
			this.buttonDataScape.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonDataScape.NormalImage")));
			this.buttonDataScape.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonDataScape.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonDataScape.TabIndex = 51;
			this.buttonDataScape.TabStop = false;
			this.buttonDataScape.Visible = false;
			// 
			// buttonTradeIn
			// 
			this.buttonTradeIn.BackColor = System.Drawing.Color.Transparent;
			this.buttonTradeIn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonTradeIn.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonTradeIn.DownImage")));
			this.buttonTradeIn.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonTradeIn.HoverImage")));
			this.buttonTradeIn.Location = new System.Drawing.Point(422, 233);
			this.buttonTradeIn.Name = "buttonTradeIn";
			this.buttonTradeIn.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonTradeIn.NormalImage")));
			this.buttonTradeIn.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonTradeIn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonTradeIn.TabIndex = 15;
			this.buttonTradeIn.TabStop = false;
			this.buttonTradeIn.Click += new System.EventHandler(this.buttonTradeIn_Click);
			// 
			// buttonCardAuthorization
			// 
			this.buttonCardAuthorization.BackColor = System.Drawing.Color.Transparent;
			this.buttonCardAuthorization.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonCardAuthorization.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonCardAuthorization.DownImage")));
			this.buttonCardAuthorization.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonCardAuthorization.HoverImage")));
			this.buttonCardAuthorization.Location = new System.Drawing.Point(10, 287);
			this.buttonCardAuthorization.Name = "buttonCardAuthorization";
			this.buttonCardAuthorization.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonCardAuthorization.NormalImage")));
			this.buttonCardAuthorization.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonCardAuthorization.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonCardAuthorization.TabIndex = 16;
			this.buttonCardAuthorization.TabStop = false;
			this.buttonCardAuthorization.Click += new System.EventHandler(this.buttonCardAuthorization_Click);
			// 
			// buttonVerizonWest
			// 
			this.buttonVerizonWest.BackColor = System.Drawing.Color.Transparent;
			this.buttonVerizonWest.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonVerizonWest.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonVerizonWest.DownImage")));
			this.buttonVerizonWest.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonVerizonWest.HoverImage")));
			this.buttonVerizonWest.Location = new System.Drawing.Point(10, 233);
			this.buttonVerizonWest.Name = "buttonVerizonWest";
			this.buttonVerizonWest.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonVerizonWest.NormalImage")));
			this.buttonVerizonWest.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonVerizonWest.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonVerizonWest.TabIndex = 30;
			this.buttonVerizonWest.TabStop = false;
			this.buttonVerizonWest.Tag = "4";
			this.buttonVerizonWest.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
			// 
			// buttonVerizonEast
			// 
			this.buttonVerizonEast.BackColor = System.Drawing.Color.Transparent;
			this.buttonVerizonEast.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonVerizonEast.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonVerizonEast.DownImage")));
			this.buttonVerizonEast.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonVerizonEast.HoverImage")));
			this.buttonVerizonEast.Location = new System.Drawing.Point(216, 233);
			this.buttonVerizonEast.Name = "buttonVerizonEast";
			this.buttonVerizonEast.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonVerizonEast.NormalImage")));
			this.buttonVerizonEast.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonVerizonEast.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonVerizonEast.TabIndex = 32;
			this.buttonVerizonEast.TabStop = false;
			this.buttonVerizonEast.Tag = "7";
			this.buttonVerizonEast.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
			// 
			// buttonVerizonSouth
			// 
			this.buttonVerizonSouth.BackColor = System.Drawing.Color.Transparent;
			this.buttonVerizonSouth.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonVerizonSouth.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonVerizonSouth.DownImage")));
			this.buttonVerizonSouth.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonVerizonSouth.HoverImage")));
			this.buttonVerizonSouth.Location = new System.Drawing.Point(422, 233);
			this.buttonVerizonSouth.Name = "buttonVerizonSouth";
			this.buttonVerizonSouth.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonVerizonSouth.NormalImage")));
			this.buttonVerizonSouth.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonVerizonSouth.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonVerizonSouth.TabIndex = 31;
			this.buttonVerizonSouth.TabStop = false;
			this.buttonVerizonSouth.Tag = "9";
			this.buttonVerizonSouth.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
			// 
			// buttonVerizonMidWest
			// 
			this.buttonVerizonMidWest.BackColor = System.Drawing.Color.Transparent;
			this.buttonVerizonMidWest.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonVerizonMidWest.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonVerizonMidWest.DownImage")));
			this.buttonVerizonMidWest.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonVerizonMidWest.HoverImage")));
			this.buttonVerizonMidWest.Location = new System.Drawing.Point(10, 287);
			this.buttonVerizonMidWest.Name = "buttonVerizonMidWest";
			this.buttonVerizonMidWest.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonVerizonMidWest.NormalImage")));
			this.buttonVerizonMidWest.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
			this.buttonVerizonMidWest.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonVerizonMidWest.TabIndex = 33;
			this.buttonVerizonMidWest.TabStop = false;
			this.buttonVerizonMidWest.Tag = "10";
			this.buttonVerizonMidWest.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
			// 
			// panelBottom
			// 
			// 
			// panelBottom.ClientArea
			// 
			this.panelBottom.ClientArea.Controls.Add(this.ultraPanel1);
			this.panelBottom.ClientArea.Controls.Add(this.labelLine);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 403);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(633, 57);
			this.panelBottom.TabIndex = 1;
			// 
			// ultraPanel1
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(((byte)(20)), ((byte)(37)), ((byte)(65)));
			appearance1.BackColor2 = System.Drawing.Color.FromArgb(((byte)(66)), ((byte)(91)), ((byte)(122)));
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.ultraPanel1.Appearance = appearance1;
			this.ultraPanel1.AutoSize = true;
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.buttonClose);
			this.ultraPanel1.ClientArea.Controls.Add(this.panelLeft);
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 2);
			this.ultraPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(633, 55);
			this.ultraPanel1.TabIndex = 3;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonClose.BackColor = System.Drawing.Color.Transparent;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.DownImage")));
			this.buttonClose.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.HoverImage")));
			this.buttonClose.Location = new System.Drawing.Point(256, 16);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.NormalImage")));
			this.buttonClose.Size = new System.Drawing.Size(120, 28);
			this.buttonClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonClose.TabIndex = 21;
			this.buttonClose.TabStop = false;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// panelLeft
			// 
			appearance2.BackColor = System.Drawing.Color.FromArgb(((byte)(20)), ((byte)(37)), ((byte)(65)));
			appearance2.BackColor2 = System.Drawing.Color.FromArgb(((byte)(66)), ((byte)(91)), ((byte)(122)));
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.panelLeft.Appearance = appearance2;
			this.panelLeft.AutoSize = true;
			// 
			// panelLeft.ClientArea
			// 
			this.panelLeft.ClientArea.Controls.Add(this.labelTop);
			this.panelLeft.ClientArea.Controls.Add(this.labelBottom);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLeft.Location = new System.Drawing.Point(0, 1);
			this.panelLeft.Margin = new System.Windows.Forms.Padding(0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(633, 53);
			this.panelLeft.TabIndex = 2;
			// 
			// labelTop
			// 
			appearance3.BackColor = System.Drawing.Color.FromArgb(((byte)(90)), ((byte)(128)), ((byte)(162)));
			this.labelTop.Appearance = appearance3;
			this.labelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelTop.Location = new System.Drawing.Point(0, 0);
			this.labelTop.Name = "labelTop";
			this.labelTop.Size = new System.Drawing.Size(633, 1);
			this.labelTop.TabIndex = 1;
			// 
			// labelBottom
			// 
			appearance4.BackColor = System.Drawing.Color.FromArgb(((byte)(90)), ((byte)(128)), ((byte)(162)));
			this.labelBottom.Appearance = appearance4;
			this.labelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelBottom.Location = new System.Drawing.Point(0, 52);
			this.labelBottom.Name = "labelBottom";
			this.labelBottom.Size = new System.Drawing.Size(633, 1);
			this.labelBottom.TabIndex = 0;
			// 
			// ultraLabel1
			// 
			appearance5.BackColor = System.Drawing.Color.FromArgb(((byte)(90)), ((byte)(128)), ((byte)(162)));
			this.ultraLabel1.Appearance = appearance5;
			this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(633, 1);
			this.ultraLabel1.TabIndex = 1;
			// 
			// ultraLabel2
			// 
			appearance6.BackColor = System.Drawing.Color.FromArgb(((byte)(90)), ((byte)(128)), ((byte)(162)));
			this.ultraLabel2.Appearance = appearance6;
			this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraLabel2.Location = new System.Drawing.Point(0, 54);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(633, 1);
			this.ultraLabel2.TabIndex = 0;
			// 
			// labelLine
			// 
			this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelLine.Location = new System.Drawing.Point(0, 0);
			this.labelLine.Name = "labelLine";
			this.labelLine.Size = new System.Drawing.Size(633, 2);
			this.labelLine.TabIndex = 0;
			// 
			// AddProductForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(633, 460);
			this.Controls.Add(this.flowLayoutPanel);
			this.Controls.Add(this.panelBottom);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(640, 100);
			this.Name = "AddProductForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select Item";
			this.Load += new System.EventHandler(this.AddProductForm_Load);
			this.flowLayoutPanel.ResumeLayout(false);
			this.flowLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonActivationSale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonRalbeLiaActivation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAlltel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonCelluphone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonCricket)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonMetroPCS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonNextel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSprint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonTMobile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonUSCellular)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEPayEPins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonRalbeLia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonTIO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonDataScape)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonTradeIn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonCardAuthorization)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonVerizonWest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonVerizonEast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonVerizonSouth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonVerizonMidWest)).EndInit();
			this.panelBottom.ClientArea.ResumeLayout(false);
			this.panelBottom.ClientArea.PerformLayout();
			this.panelBottom.ResumeLayout(false);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ClientArea.PerformLayout();
			this.ultraPanel1.ResumeLayout(false);
			this.ultraPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonClose)).EndInit();
			this.panelLeft.ClientArea.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			this.panelLeft.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
