/*
 * Asks a chosen manager to approve the postponed coupons on a sale and applies the answer to those
 * coupons. The constructor fills the manager list with active users whose DiscountGroupID appears
 * in any postponed coupon's UserIDs, who have an email and who hold the approve-discount
 * permission. The first OK click publishes a notification with the line items and coupons under a
 * fresh GUID channel. It then starts a five-second timer that polls for the response on that
 * channel until one arrives. Polling runs on timer threads, so cancel and poll share a lock and a
 * flag, and UI updates go through the dispatcher. Callers read Result and UserLogin after the
 * window closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DaldeNo.Api;
using Service.Facade.Interfaces.ManagerOverride;
using MelreVex.Wireless.Contract.Security;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client.Sales.Renovated.Coupons;

namespace MelreVex.Wireless.Client.Sales.Renovated.Coupons.ManagerOverride
{
    /// <summary>
    ///     Interaction logic for ManagerOverrideWindow.xaml
    /// </summary>
    public partial class ManagerOverrideWindow : Window
    {
        /// <summary>
        /// Lets ShowApprovedGrid be queued onto the UI thread from the timer thread.
        /// </summary>
        private delegate void UpdateUiDelegate(ResponseMessage massage);

        /// <summary>
        ///     Discount approval permission ID
        /// </summary>
        public const string ApproveDiscountPermissionSignature = "M073F001";

        private readonly WirelessSvcClient<IManagerOverride> _managerOverride;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why the tick
        /// handler checks dispatcher access.
        /// </summary>
        private readonly System.Timers.Timer _timer;
        /// <summary>
        /// A GUID string that is sent as the message token and notification channel and is later
        /// used to poll for the answer.
        /// </summary>
        private readonly string _channel;
        /// <summary>
        /// False until the first OK click sends the request; after that, OK closes the window.
        /// </summary>
        private bool _isRequestStart;
        /// <summary>
        /// Guards _isCancelled and the tick's handling of the result, so a cancel and a poll never
        /// interleave.
        /// </summary>
        private readonly object _sync = new object();
        private bool _isCancelled;
        private readonly CashRegisterForm _cashRegisterForm;
        private readonly ObservableCollection<CouponProduct> _products;

        /// <summary>
        ///     Init instance
        /// </summary>
        /// <param name="products">Saleitems and coupons</param>
        /// <param name="cashRegisterForm">CashRegisterForm</param>
        public ManagerOverrideWindow(ObservableCollection<CouponProduct> products, CashRegisterForm cashRegisterForm)
        {
            _cashRegisterForm = cashRegisterForm;
            _products = products;

            // Each tick polls once; the handler stops the timer and restarts it only when no
            // answer has come back yet.
            _timer = new System.Timers.Timer { Interval = 5000 };
            _timer.Elapsed += _timer_Elapsed;
            _managerOverride = TransportFacade.GetWirelessSvcClient<IManagerOverride>();

            _channel = Guid.NewGuid().ToString();
            Title = "Select manager and send request for approval";

            InitializeComponent();
            // Must run after InitializeComponent because it fills ManagerComboBox.
            LoadManagers();
        }

        /// <summary>
        ///     Gets value which shows that posponed coupons are aproved or not
        /// </summary>
        public bool Result { get; private set; }

        /// <summary>
        ///     Gets user login
        /// </summary>
        public string UserLogin { get; private set; }

        /// <summary>
        ///     Active approved grid
        /// </summary>
        /// <param name="massage">ResponseMessage instance</param>
        private void ShowApprovedGrid(ResponseMessage massage)
        {
            // Any decision other than Approved is shown as "Your request has been declined".
            Title = "";
            LabelResult.Content = @"Your request has been " + (massage.Decision == ResponseDecision.Approved
                                      ? "approved"
                                      : "declined");
            GridGeneral.Visibility = Visibility.Hidden;
            GridApproved.Visibility = Visibility.Visible;

            if (string.IsNullOrWhiteSpace(massage.Comments))
            {
                GridManagerComment.Visibility = Visibility.Hidden;
            }
            else
            {
                GridManagerComment.Visibility = Visibility.Visible;
                ManagerComment.Text = massage.Comments;
            }
        }

        private List<TransactionLineItem> GetTransactionLineItems()
        {
            // Builds one line item per product. ItemAction is 'R' for a return item and 'S'
            // otherwise. A null TaxList stays null, and each tax tuple maps in order to Id, Rate
            // and Value.
            return _products.Select(product => new TransactionLineItem
            {
                IdLineItem = product.SaleItem.ProductID.ToString(),
                Description = product.SaleItem.Description,
                Serial = product.SaleItem.Serial,
                Quantity = product.SaleItem.Quantity,
                ItemAction = product.SaleItem.IsReturnItem ? 'R' : 'S',
                UnitPrice = product.SaleItem.UnitPrice,
                ExtendedPrice = product.SaleItem.ExtendedPrice,
                Coupons = product.SelectedCoupons.Select(coupon => new global::Service.Facade.Interfaces.ManagerOverride.Coupon
                {
                    // The PostponedUId is sent as the coupon Id; the tick handler compares the
                    // returned CouponId values against this same field.
                    Id = coupon.PostponedUId,
                    CouponId = coupon.ID,
                    CouponAmount = coupon.DiscountValue,
                    CouponName = coupon.CouponName,
                    IsDiscountPercent = coupon.IsDiscountPercent,
                    DiscountPercent = coupon.DiscountPercent,
                    IsNeedToApproved = coupon.IsPostponed,
                    IsDeleted = false,
                    CouponSerialId = coupon.SerialCoupon?.Serial,
                }).ToList(),
                Discounts = new List<string>(),
                IsDiscountReadonly = 0,
                TaxList = product.SaleItem.TaxList?.Select(tax => new Tax
                {
                    Id = tax.Item1,
                    Rate = tax.Item2,
                    Value = tax.Item3,
                }).ToList()
            }).ToList();
        }

        private void ServerRequest()
        {
            // With no customer the name is "Walk-In". A return takes priority over an exchange
            // when choosing the receipt type.
            var message = new ApprovalMassage
            {
                Token = _channel,
                Request = new ApprovalRequest
                {
                    CommentsFromEmployee = NoteTextBox.Text,
                    EmployeeName = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName,
                    Customer = _cashRegisterForm.Customer == null ? "Walk-In" : _cashRegisterForm.Customer.DisplayName,
                    Store = WirelessClient.ApplicationClient.GetCurrentStoreName(),
                    TransactionLineItemsList = GetTransactionLineItems(),
                    IsOrderDicount = true,
                    ReceiptType = _cashRegisterForm.IsReturn
                        ? ReceiptType.Return
                        : (_cashRegisterForm.IsProductExchange ? ReceiptType.Exchange : ReceiptType.Sale)
                }
            };

            // The employee name joins FirstName and LastName from the first user-profile row, and
            // a fresh token is requested from the identity service for each request.
            var notification = new Notification
            {
                ApprovalMassage = message,
                Channel = _channel,
                OlrIdentity = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity,
                Comment = NoteTextBox.Text,
                Employe = WirelessClient.ApplicationClient.dataset.vw_user_profile.Rows[0]["FirstName"]
                              ?.ToString() + " " + WirelessClient.ApplicationClient.dataset.vw_user_profile.Rows[0]["LastName"]
                              ?.ToString(),
                StoreName = WirelessClient.ApplicationClient.GetCurrentStoreName(),
                Token = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IIdentityService>()
                    .ServiceOperation(o => o.RequeshNewToken()),
                ManagerId = ((User)ManagerComboBox.SelectedItem).ID,
            };

            _managerOverride.ServiceOperation(o => { o.PublishMessage(notification); });

            // Started only after publishing, so the first poll comes five seconds after the
            // request is sent.
            _timer.Start();
        }

        /// <summary>
        ///     Do request, if got approved update coupons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopping first keeps a slow ResponseMessage call from overlapping with the next
            // tick.
            _timer.Stop();
            var result = _managerOverride.ServiceOperation(o => o.ResponseMessage(_channel));
            // The poll runs outside the lock, but the flag is checked inside it, so an answer that
            // arrives after Cancel is discarded.
            lock (_sync)
            if (_isCancelled)
            {
                return;
            }
            else if (result != null)
            {
                if (result.Decision == ResponseDecision.Approved)
                {
                    // Stays null when the server sends no changes, and then every postponed coupon
                    // is approved.
                    IEnumerable<string> removedCoupons = null;
                    if (result.CouponsModified != null)
                    {
                        removedCoupons = from c in result.CouponsModified where c.IsCouponRemoved select c.CouponId;
                    }

                    // For example, with two postponed coupons where the server marks one removed,
                    // that one stops applying and the other is approved under the manager's login.
                    _products.ForEach(p => p.SelectedCoupons.Where(c => c.IsPostponed).ForEach(c =>
                    {
                        if (removedCoupons != null && removedCoupons.Contains(c.PostponedUId))
                        {
                            c.SetIsCouponsApplying(false);
                        }
                        else
                        {
                            c.IsApproved = true;
                            c.UserLogin = UserLogin;
                        }

                    }));

                    // Result becomes true only on approval; a decline leaves it false.
                    Result = true;
                }
                else
                {
                    _products.ForEach(p => p.SelectedCoupons.Where(c => c.IsPostponed)
                        .ForEach(c => c.SetIsCouponsApplying(false)));
                }

                // On a timer thread CheckAccess is false, so the grid update is queued to the UI
                // thread.
                if (GridApproved.Dispatcher.CheckAccess())
                {
                    ShowApprovedGrid(result);
                }
                else
                {
                    GridApproved.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                        new UpdateUiDelegate(ShowApprovedGrid), result);
                }
            }
            else
            {
                // A null response means no decision yet, so the next poll comes in five seconds.
                _timer.Start();
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            lock (_sync)
            {
                // Set under the same lock the tick uses, so any tick that takes the lock
                // afterwards returns without touching the coupons.
                _isCancelled = true;
                Result = false;
            }
            _timer.Stop();
            Close();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            if (!_isRequestStart)
            {
                _isRequestStart = true;
                // The selected manager's Name is stored so that approved coupons can record it.
                UserLogin = ((User)ManagerComboBox.SelectedItem).Name;
                GridManager.Visibility = Visibility.Hidden;
                GridWait.Visibility = Visibility.Visible;
                OkButton.IsEnabled = false;
                ServerRequest();
            }
            else
            {
                Close();
            }
        }

        private void ManagerComboBoxOnSelected(object sender, RoutedEventArgs e)
        {
            // Allows sending once a manager is chosen; OkButton_Click and ServerRequest cast
            // SelectedItem to User.
            OkButton.IsEnabled = true;
        }

        private void LoadManagers()
        {
            var request = new MelreVex.Wireless.Service.ServiceMessage();
            var user = new User { Active = true };
            request.AddQuery("Users", user);
            var getUsers = TransportFacade.GetItems(request);
            var allUsers = getUsers.GetValue("Users") as BusinessBase.FLCollection;
            var userIdList = new List<string>();
            // Gathers the distinct comma-separated UserIDs of all postponed coupons, so "3,7" and
            // "7,9" give 3, 7 and 9. These are then matched against each user's DiscountGroupID.
            _products.ForEach(p => p.Coupons.Where(c => c.IsPostponed).ForEach(c => c.UserIDs.Split(',').ForEach(u =>
            {
                if (!userIdList.Contains(u))
                {
                    userIdList.Add(u);
                }
            })));
            // When the user query returns nothing, the combo box stays empty and no sort is added.
            if (allUsers == null) return;
            foreach (User user1 in allUsers)
            {
                var discountGroupId = user1.GetValue("DiscountGroupID");
                // A user is listed only with a non-null DiscountGroupID in that set, a non-blank
                // email and the approve-discount permission for the current store; the permission
                // call also gets a string built from the user's ID.
                if (discountGroupId != DBNull.Value && userIdList.Contains(discountGroupId.ToString()) &&
                    !string.IsNullOrWhiteSpace(user1.email) &&
                    TransportFacade.SequrityManager.ServiceOperation(
                        o =>
                            o.CheckUserPermission(user1.Name,
                                WirelessClient.ApplicationClient.GetCurrentStoreIdentity(),
                                ApproveDiscountPermissionSignature),
                        string.Format("ApproveDiscountPermissionSignature.{0}", user1.ID)))
                {
                    ManagerComboBox.Items.Add(user1);
                }
            }

            // Shows the listed managers sorted by FullName, ascending.
            ManagerComboBox.Items.SortDescriptions.Add(new SortDescription("FullName",
                ListSortDirection.Ascending));
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Runs however the window closes, so no poll fires after the window is gone.
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
