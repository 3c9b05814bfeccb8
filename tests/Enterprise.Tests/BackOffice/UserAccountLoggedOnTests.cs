using System;
using System.Linq;
using System.Windows.Forms;
using DPUruNet;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Client;
using WirelessClient.Manage.Admin.UserManagement;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // The user manager's account screen, logged on as the manager (rows_backoffice.sql).
    public class UserAccountLoggedOnTests : IDisposable
    {
        public void Dispose()
        {
            WasHost.Sql("UPDATE SYS_user_details SET City = NULL WHERE username = 'clerk'");
            WasHost.Sql("DELETE FROM SYS_user_details WHERE username = 'newclerk'");
            WasHost.Sql("DELETE FROM SYS_users WHERE username = 'newclerk'");
            WasHost.Sql("UPDATE SYS_users SET IsSupervisor = 0 WHERE username = 'manager'");
            WasHost.Sql("DELETE FROM SYS_user_fingers WHERE UserID = 2");
            LoggedOn.Off();
        }

        // J107: modifying the clerk opens the account screen with the stored user; a cleared last
        // name is refused, the saved city is stored and an enrolled finger is kept. A user created
        // is kept with its password (the identity server sets it: the manager is made a
        // supervisor) and listed.
        [Fact]
        public void AUserIsModifiedEnrolledAndAnotherCreated()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowUserManager"))
            {
                var manager = opened.Windows.Single(w => w is UserManager);
                var grid = Screens.Field<UltraGrid>(manager, "dgUsers");
                Screens.Until(() => grid.Rows.Count == 2, "the employees");
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.Add(grid.Rows.Single(r => (string)r.Cells["username"].Value == "clerk"));
                using (var modify = Screens.While(Screens.Field<Button>(manager, "btnModify").PerformClick))
                {
                    var account = (UserAccountScreen)modify.Windows.Single(w => w is UserAccountScreen);
                    // An employment date entered for the clerk, who has none stored, is a change.
                    var employedSince = Screens.Field<UltraDateTimeEditor>(account, "edEmployedSince1");
                    employedSince.Value = new DateTime(2020, 3, 2);
                    Assert.True((bool)Screens.Call(account, "isFormChanged"));
                    employedSince.Value = null;
                    var lastName = Screens.Field<TextBox>(account, "edLastName");
                    var was = lastName.Text;
                    var save = Screens.Field<Button>(account, "btnSet");
                    lastName.Text = "";
                    using (var refused = Screens.While(save.PerformClick))
                    {
                        Assert.Contains(ResManager.GetString(ResourceMessage.enterFirstLastName), Assert.Single(refused.Dialogs));
                    }
                    lastName.Text = was;
                    Screens.Field<TextBox>(account, "edCity").Text = "Springfield";
                    using (var saved = Screens.While(save.PerformClick))
                    {
                        Assert.Empty(saved.Dialogs);
                    }
                    Screens.Until(() => "Springfield".Equals(WasHost.Scalar("SELECT City FROM SYS_user_details WHERE username = 'clerk'")), "the saved city");

                    // Enrolment: the reader's capture of the finger clicked is stored as the clerk's.
                    var reader = new Reader(1, 500);
                    ReaderCollection.Connect(reader);
                    try
                    {
                        var stored = false;
                        var enrolling = Screens.While(() =>
                        {
                            Screens.Call(account, "btnEnroll_Click", null, EventArgs.Empty);
                            Screens.Until(() => stored, "the enrolment");
                        }, dialog =>
                        {
                            if (!(dialog is WirelessClient.Manage.Admin.UserManagement.EnrollmentControl))
                                return stored = false;
                            var fingers = dialog.Controls.OfType<DPCtlUruNet.EnrollmentControl>().Single();
                            fingers.Controls.OfType<Button>().Single(b => b.Text == "Right Index").PerformClick();
                            reader.Feed(new Fid(new byte[] { 1, 2, 3 }));
                            Screens.Until(() => Convert.ToInt64(WasHost.Scalar("SELECT COUNT(*) FROM SYS_user_fingers WHERE UserID = 2 AND NumberFinger = 1")) == 1, "the stored finger");
                            stored = true;
                            return false;
                        });
                        Assert.Single(enrolling.Dialogs);
                    }
                    finally
                    {
                        ReaderCollection.Disconnect(reader);
                    }
                    Assert.Equal("Right Index Finger", Screens.Field<UltraGrid>(account, "gridEnrolledFingers").Rows.Single().Cells[0].Value);
                }

                WasHost.Sql("UPDATE SYS_users SET IsSupervisor = 1 WHERE username = 'manager'");
                using (var adding = Screens.While(Screens.Field<Button>(manager, "btnAddUser").PerformClick))
                {
                    var account = (UserAccountScreen)adding.Windows.Single(w => w is UserAccountScreen);
                    Screens.Field<UltraTextEditor>(account, "txtUserLogin").Text = "newclerk";
                    Screens.Field<UltraTextEditor>(account, "txtPassword").Text = "newclerk-pass1";
                    Screens.Field<TextBox>(account, "edFirstName").Text = "Nina";
                    Screens.Field<TextBox>(account, "edLastName").Text = "Newman";
                    account.edEmail.Text = "nina@example.com";
                    Screens.Field<ComboBox>(account, "cbxUserHomeStores").SelectedValue = 1;
                    using (var saved = Screens.While(Screens.Field<Button>(account, "btnSet").PerformClick))
                    {
                        Assert.True(saved.Dialogs.Count == 0, string.Join("|", saved.Dialogs));
                    }
                }
                Assert.Equal(1L, Convert.ToInt64(WasHost.Scalar("SELECT COUNT(*) FROM SYS_users WHERE username = 'newclerk' AND Email = 'nina@example.com' AND Password IS NOT NULL")));
                Screens.Until(() => grid.Rows.Any(r => (string)r.Cells["username"].Value == "newclerk"), "the new user");
            }
        }

        // J107: a new user's e-mail, read back after the e-mail dialog before the login is saved,
        // finds no stored user and stays as typed.
        [Fact]
        public void ANewUsersEmailStaysWhenNoneIsStored()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowUserManager"))
            {
                var manager = opened.Windows.Single(w => w is UserManager);
                using (var adding = Screens.While(Screens.Field<Button>(manager, "btnAddUser").PerformClick))
                {
                    var account = (UserAccountScreen)adding.Windows.Single(w => w is UserAccountScreen);
                    Screens.Field<UltraTextEditor>(account, "txtUserLogin").Text = "newclerk";
                    account.edEmail.Text = "nina@example.com";
                    Screens.Call(account, "GetSelectedUserEmail");
                    Assert.Equal("nina@example.com", account.edEmail.Text);
                }
            }
        }

        // J107: after a capture the reader reports failed (a message tells so), the next finger
        // clicked is still captured from the reader and stored.
        [Fact]
        public void AFingerIsEnrolledAfterAFailedCapture()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowUserManager"))
            {
                var manager = opened.Windows.Single(w => w is UserManager);
                var grid = Screens.Field<UltraGrid>(manager, "dgUsers");
                Screens.Until(() => grid.Rows.Count == 2, "the employees");
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.Add(grid.Rows.Single(r => (string)r.Cells["username"].Value == "clerk"));
                using (var modify = Screens.While(Screens.Field<Button>(manager, "btnModify").PerformClick))
                {
                    var account = (UserAccountScreen)modify.Windows.Single(w => w is UserAccountScreen);
                    var reader = new Reader(1, 500);
                    ReaderCollection.Connect(reader);
                    try
                    {
                        var stored = false;
                        Func<long> middleFingers = () => Convert.ToInt64(WasHost.Scalar("SELECT COUNT(*) FROM SYS_user_fingers WHERE UserID = 2 AND NumberFinger = 2"));
                        Screens.While(() =>
                        {
                            Screens.Call(account, "btnEnroll_Click", null, EventArgs.Empty);
                            Screens.Until(() => stored, "the enrolment");
                        }, dialog =>
                        {
                            if (!(dialog is WirelessClient.Manage.Admin.UserManagement.EnrollmentControl))
                                return false;
                            var fingers = dialog.Controls.OfType<DPCtlUruNet.EnrollmentControl>().Single();
                            fingers.Controls.OfType<Button>().Single(b => b.Text == "Right Index").PerformClick();
                            var failure = new CaptureResult(Constants.ResultCode.DP_DEVICE_FAILURE, Constants.CaptureQuality.DP_QUALITY_CANCELED, null);
                            Screens.While(() => Screens.Call(dialog, "enrollment_OnCaptured", fingers, failure, 1));
                            fingers.Controls.OfType<Button>().Single(b => b.Text == "Right Middle").PerformClick();
                            reader.Feed(new Fid(new byte[] { 4, 5, 6 }));
                            try { Screens.Until(() => middleFingers() == 1, "the finger stored", 10); } catch (Exception) { }
                            stored = true;
                            return false;
                        });
                        Assert.Equal(1L, middleFingers());
                    }
                    finally
                    {
                        ReaderCollection.Disconnect(reader);
                    }
                }
            }
        }
    }
}
