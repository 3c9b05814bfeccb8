/*
 * Collects a competitor choice and a price amount, checks them, and then raises OnAccept with the
 * chosen SelectCompetitorComponent as sender. The hosting form fills WrapContainer through
 * AddCompetitorItem and sets Limit, IsPriceValid, LimitType, ProductUnitPrice and IsPriceMatch
 * before Accept is pressed. The checks run in a fixed order: an amount is present, the amount is
 * positive, the amount is within the limit, a competitor is selected, and for the new-name entry
 * the name is non-empty and not a duplicate. The first check that fails shows an error box and
 * stops.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ValnoLia.Wireless.Toolkit;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// SelectCompetitorControl.xaml 的交互逻辑
    /// </summary>
    public partial class SelectCompetitorControl : UserControl
    {
        public SelectCompetitorControl()
        {
            InitializeComponent();
            IsPriceMatch = false;
        }

        private void btnAccept_Click(object sender, RoutedEventArgs e)
        {
            if (!spnAmount.Value.HasValue)
            {
                System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.cntCommonMsgRequired, "Price Amount"), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // Zero or negative amounts are refused only when IsPriceMatch is false and LimitType
            // is not 0. For example, an amount of 0 with LimitType 2 and no price match stops
            // here.
            if (spnAmount.Value.Value <= 0 && !IsPriceMatch&& LimitType!=0)
            {
                System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.Sales.Properties.Resources.PriceAmountEqualZero, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // IsPriceValid and Limit are delegates supplied by the host, and both must be assigned
            // before Accept is pressed.
            if (!IsPriceValid(spnAmount.Value.Value))
            {
                // For LimitType 2 or 3 the message shows Limit() itself. Otherwise it shows
                // ProductUnitPrice minus Limit(), so a unit price of 50 with Limit() returning 10
                // reports 40.
                if (LimitType == 3 || LimitType == 2)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format(MelreVex.Wireless.Client.Sales.Properties.Resources.PriceAmountGreaterLimit, Limit()), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(string.Format(MelreVex.Wireless.Client.Sales.Properties.Resources.PriceAmountGreaterLimit, ProductUnitPrice - Limit()), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                return;
            }
            // The cast expects every child of WrapContainer to be a SelectCompetitorComponent, and
            // the first selected one wins.
            var components = WrapContainer.Children.Cast<SelectCompetitorComponent>();
            SelectCompetitorComponent selectedCompetitor = components.FirstOrDefault(x => x.Selected);
            if (selectedCompetitor == null)
            {
                System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.Sales.Properties.Resources.CompetitorNotSelected, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // Data of -1 marks the editable entry where a new competitor name is typed, so only
            // that entry needs its text checked.
            if (-1 == selectedCompetitor.Data)
            {
                if (string.IsNullOrEmpty(selectedCompetitor.Text))
                {
                    System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.Sales.Properties.Resources.CompetitorNameEmpty, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // The match ignores case through ToLower and skips entries that share the selected
                // Data. A typed "ABC" is therefore refused when an existing entry reads "abc".
                if (components.FirstOrDefault(x => x.Data != selectedCompetitor.Data && x.Text.ToLower() == selectedCompetitor.Text.ToLower()) != null)
                {
                    System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.Sales.Properties.Resources.CompetitorDuplicate, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }

            // The selected component is passed as sender so the handler can read its Data and
            // Text.
            if (OnAccept != null)
                OnAccept(selectedCompetitor, new EventArgs());
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (OnCancel != null)
                OnCancel(sender, new EventArgs());
        }

        /// <summary>
        /// The drag goes to whichever form was last stored in SelectCompetitorForm._instance.
        /// </summary>
        private void label1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SelectCompetitorForm._instance.DragForm();
        }

        public void AddCompetitorItem(SelectCompetitorComponent com)
        {
            WrapContainer.Children.Add(com);
        }

        public string CouponName
        {
            get
            {
                return lblCouponName.Text;
            }
            set
            {
                lblCouponName.Text = value;
            }
        }
        public int _limitType;
        public int LimitType
        {
            get
            {
                return _limitType;
            }
            set
            {
                _limitType = value;
            }
        }
        public decimal _productUnitPrice;
        public decimal ProductUnitPrice
        {
            get
            {
                return _productUnitPrice;
            }
            set
            {
                _productUnitPrice = value;
            }
        }
        public Func<decimal> Limit { get; set; }
        public Func<decimal, bool> IsPriceValid { get; set; }
        public decimal Amount
        {
            get
            {
                // The amount is only valid when the spinner has a value, and btnAccept_Click
                // confirms that before raising OnAccept.
                return spnAmount.Value.Value;
            }
        }
        public bool IsPriceMatch { get; set; }
        public event EventHandler OnAccept;
        public event EventHandler OnCancel;
    }
}
