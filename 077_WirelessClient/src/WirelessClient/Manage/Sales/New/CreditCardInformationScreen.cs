using System;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Documents.Sales;
using ValnoLia.Common.Enums;

namespace WirelessClient.Manage.Sales.New
{
    /// <summary>
    /// Card step of the tender: asks the pin pad to read the card (swipe, insert or tap), or takes
    /// a keyed card number and expiry when keyed entry is allowed, collects the signature when the
    /// pin pad requires it, and takes the check and gift card numbers of those payments. OK raises
    /// OkButtonClicked and closes the dialog with OK; the tender then reads the card data from the
    /// pin pad and from this dialog.
    /// </summary>
    public class CreditCardInformationScreen : Form
    {
        private readonly CashRegisterUserConfirmationManager _confirmationManager;
        private readonly CardPaymentType _cardType;
        private readonly bool _realGateway;
        private readonly IPinPadTerminal _pinPad;
        private readonly bool _emvEnabled;
        private readonly bool _allowEmvCards;
        private readonly bool _firstSwipe;
        private readonly bool _allowKeyedEntry;
        private readonly bool _isAuthorization;

        private bool _signatureRequested;
        private bool _accepted;

        private Label lblAmount;
        private Label lblStatus;
        private GroupBox grpManual;
        private TextBox txtCardNumber;
        private TextBox txtExpDate;
        private Label lblCheckNumber;
        private TextBox txtCheckNumber;
        private Label lblGiftCardNumber;
        private TextBox txtGiftCardNumber;
        private Button btnOK;
        private Button btnCancel;
        private Timer timerPinPad;

        public CreditCardInformationScreen(CashRegisterUserConfirmationManager confirmationManager, CardPaymentType cardType,
            bool realGateway, IPinPadTerminal pinPad, PaymentInfo payments, bool emvEnabled, bool allowEmvCards,
            bool firstSwipe, bool allowKeyedEntry, Control syncControl, bool transArmorActivated, bool isAuthorization)
        {
            _confirmationManager = confirmationManager;
            _cardType = cardType;
            _realGateway = realGateway;
            _pinPad = pinPad;
            _emvEnabled = emvEnabled;
            _allowEmvCards = allowEmvCards;
            _firstSwipe = firstSwipe;
            _allowKeyedEntry = allowKeyedEntry;
            _isAuthorization = isAuthorization;
            InitializeComponent();
        }

        /// <summary>Raised when the card step is accepted, before the dialog closes.</summary>
        public event EventHandler OkButtonClicked;

        /// <summary>True when the amount is charged to a card through the pin pad (the card has to be read).</summary>
        public bool IsPaymentCard { get; set; }

        /// <summary>Shows the check number box.</summary>
        public bool IsCheck { get; set; }

        /// <summary>Shows the gift card number box.</summary>
        public bool IsGiftCard { get; set; }

        /// <summary>The dialog is closed with a DialogResult (a modal card step).</summary>
        public bool IsNeedToBeDialogResult { get; set; }

        /// <summary>Card number of the original sale a refund has to go back to; handed to the pin pad.</summary>
        public string ReturnCCNum { get; set; }

        /// <summary>True when the card goes through the real gateway of the pin pad.</summary>
        public bool SelectedRealGateway
        {
            get { return _realGateway; }
        }

        /// <summary>True when the customer signed on the pin pad.</summary>
        public bool TransactionWasSigned { get; private set; }

        /// <summary>True when the card number was keyed in rather than read by the pin pad.</summary>
        public bool ManualKeyEnterCardNum { get; private set; }

        /// <summary>Keyed card number, for a card charged by an external service.</summary>
        public string ExtServCreditCardNumber
        {
            get { return txtCardNumber.Text.Trim(); }
        }

        /// <summary>Card type chosen for a card charged by an external service.</summary>
        public string ExtServCreditCardType
        {
            get { return _cardType.ToString(); }
        }

        public string CheckNumber
        {
            get { return txtCheckNumber.Text.Trim(); }
        }

        public string GiftCardNumber
        {
            get { return txtGiftCardNumber.Text.Trim(); }
        }

        /// <summary>
        /// After a declined sale: clears the entered data and asks the pin pad for the card again.
        /// </summary>
        public void ClearControlsAndSwipeAgain()
        {
            if (IsDisposed)
                return;

            txtCardNumber.Text = string.Empty;
            txtExpDate.Text = string.Empty;
            TransactionWasSigned = false;
            ManualKeyEnterCardNum = false;
            _signatureRequested = false;
            _accepted = false;
            if (Visible && IsPaymentCard)
                StartSwipe();
        }

        private void InitializeComponent()
        {
            this.lblAmount = new Label();
            this.lblStatus = new Label();
            this.grpManual = new GroupBox();
            this.txtCardNumber = new TextBox();
            this.txtExpDate = new TextBox();
            this.lblCheckNumber = new Label();
            this.txtCheckNumber = new TextBox();
            this.lblGiftCardNumber = new Label();
            this.txtGiftCardNumber = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.timerPinPad = new Timer();
            this.SuspendLayout();

            this.lblAmount.Location = new Point(12, 12);
            this.lblAmount.Size = new Size(360, 22);
            this.lblAmount.Font = new Font(SystemFonts.DefaultFont.FontFamily, 10F, FontStyle.Bold);

            this.lblStatus.Location = new Point(12, 38);
            this.lblStatus.Size = new Size(360, 36);

            Label lblCardNumber = new Label();
            lblCardNumber.Text = "Card number:";
            lblCardNumber.Location = new Point(10, 22);
            lblCardNumber.Size = new Size(90, 20);
            this.txtCardNumber.Location = new Point(105, 19);
            this.txtCardNumber.Size = new Size(240, 20);
            this.txtCardNumber.MaxLength = 19;
            Label lblExpDate = new Label();
            lblExpDate.Text = "Exp. (MMYY):";
            lblExpDate.Location = new Point(10, 48);
            lblExpDate.Size = new Size(90, 20);
            this.txtExpDate.Location = new Point(105, 45);
            this.txtExpDate.Size = new Size(60, 20);
            this.txtExpDate.MaxLength = 4;
            this.grpManual.Text = "Keyed entry";
            this.grpManual.Location = new Point(12, 78);
            this.grpManual.Size = new Size(360, 78);
            this.grpManual.Controls.Add(lblCardNumber);
            this.grpManual.Controls.Add(this.txtCardNumber);
            this.grpManual.Controls.Add(lblExpDate);
            this.grpManual.Controls.Add(this.txtExpDate);

            this.lblCheckNumber.Text = "Check number:";
            this.lblCheckNumber.Location = new Point(12, 166);
            this.lblCheckNumber.Size = new Size(100, 20);
            this.txtCheckNumber.Location = new Point(117, 163);
            this.txtCheckNumber.Size = new Size(160, 20);

            this.lblGiftCardNumber.Text = "Gift card number:";
            this.lblGiftCardNumber.Location = new Point(12, 192);
            this.lblGiftCardNumber.Size = new Size(100, 20);
            this.txtGiftCardNumber.Location = new Point(117, 189);
            this.txtGiftCardNumber.Size = new Size(160, 20);

            this.btnOK.Text = "OK";
            this.btnOK.Location = new Point(216, 222);
            this.btnOK.Size = new Size(75, 24);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.btnCancel.Text = "Cancel";
            this.btnCancel.Location = new Point(297, 222);
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.timerPinPad.Interval = 250;
            this.timerPinPad.Tick += new EventHandler(this.timerPinPad_Tick);

            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.grpManual);
            this.Controls.Add(this.lblCheckNumber);
            this.Controls.Add(this.txtCheckNumber);
            this.Controls.Add(this.lblGiftCardNumber);
            this.Controls.Add(this.txtGiftCardNumber);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(384, 258);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "CreditCardInformationScreen";
            this.Text = "Card Information";
            this.Load += new EventHandler(this.CreditCardInformationScreen_Load);
            this.FormClosed += new FormClosedEventHandler(this.CreditCardInformationScreen_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void CreditCardInformationScreen_Load(object sender, EventArgs e)
        {
            lblAmount.Text = _pinPad != null ? "Amount: " + _pinPad.Amount.ToString("C") : string.Empty;
            grpManual.Visible = _allowKeyedEntry || !_realGateway;
            lblCheckNumber.Visible = txtCheckNumber.Visible = IsCheck;
            lblGiftCardNumber.Visible = txtGiftCardNumber.Visible = IsGiftCard;

            if (IsPaymentCard && _realGateway && _pinPad != null)
                StartSwipe();
            else
                lblStatus.Text = string.Empty;
        }

        private void CreditCardInformationScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerPinPad.Stop();
        }

        private void StartSwipe()
        {
            lblStatus.Text = "Please swipe, insert or tap the card on the pin pad.";
            _pinPad.SwipeCard(_cardType, _emvEnabled, _allowEmvCards, _firstSwipe, _isAuthorization, ReturnCCNum);
            timerPinPad.Start();
        }

        private void timerPinPad_Tick(object sender, EventArgs e)
        {
            if (_pinPad.BadSwipeString)
            {
                lblStatus.Text = "The card could not be read. Please try again.";
                _pinPad.SwipeCard(_cardType, _emvEnabled, _allowEmvCards, false, _isAuthorization, ReturnCCNum);
                return;
            }

            if (!CardRead)
                return;

            if (_pinPad.SupportsSignatureCapture && _pinPad.IsRequiredSignatureCapture && !TransactionWasSigned)
            {
                if (!_signatureRequested)
                {
                    _signatureRequested = true;
                    lblStatus.Text = "Please ask the customer to sign on the pin pad.";
                    _pinPad.RequestSignature();
                }
                if (!_pinPad.SignatureObtained)
                    return;
                TransactionWasSigned = true;
            }

            timerPinPad.Stop();
            lblStatus.Text = "Card read.";
            Accept();
        }

        /// <summary>
        /// The pin pad has the card: a driver that processes the card itself (the PAX terminal)
        /// passes CardInfoObtained at once on to ReadyProcessing (9), which a poll may see instead.
        /// </summary>
        private bool CardRead
        {
            get { return _pinPad.CardInfoObtained || _pinPad.StatusID == MelreVex.Wireless.Client.Sales.PinPadStatus.ReadyProcessing; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string cardNumber = txtCardNumber.Text.Trim();
            if (cardNumber.Length > 0)
            {
                if (txtExpDate.Text.Trim().Length != 4)
                {
                    MessageBox.Show(this, "Please enter the expiration date as MMYY.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (_realGateway && _pinPad != null)
                    _pinPad.ManualEnterCardData(cardNumber, txtExpDate.Text.Trim(), null, null, null, null);
                ManualKeyEnterCardNum = true;
            }
            else if (IsPaymentCard && _realGateway && _pinPad != null && !CardRead)
            {
                MessageBox.Show(this, "The card has not been read yet.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            timerPinPad.Stop();
            Accept();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            timerPinPad.Stop();
            if (_pinPad != null && IsPaymentCard && _realGateway)
                _pinPad.CancelOperation(false);
            DialogResult = DialogResult.Cancel;
        }

        private void Accept()
        {
            if (_accepted)
                return;
            _accepted = true;

            if (OkButtonClicked != null)
                OkButtonClicked(this, EventArgs.Empty);
            DialogResult = DialogResult.OK;
        }
    }
}
