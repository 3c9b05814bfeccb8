using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Enterprise.Tests.Products
{
    // Vendors, manufacturers and master dealers logged on (J82): one address book screen, its list
    // of the type the menu item chose.
    public class BusinessesLoggedOnTests
    {
        // J82: each menu item lists its own type's businesses; a system entry is kept from deletion,
        // another vendor is deleted.
        [Fact]
        public void BusinessesAreListedByTypeAndDeleted()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT IGNORE INTO BusinessAddressBook (BAN, ShortName) VALUES (@BAN, @Name)", ("BAN", 23), ("Name", "Old Supplier"));
            WasHost.Sql("INSERT IGNORE INTO BusinessesAndTypes (BAN, TypeID) VALUES (@BAN, @Type)", ("BAN", 23), ("Type", 1));
            foreach (var (action, listed) in new[] { ("ShowManufacturers", "Samsung"), ("ShowMasterDealers", "Wireless Direct") })
                using (var opened = Screens.Fire(action))
                    Assert.Equal(new object[] { listed }, Search(opened).Rows.Cast<UltraGridRow>().Select(r => r.Cells["ShortName"].Value));

            using (var opened = Screens.Fire("ShowVendors"))
            {
                var grid = Search(opened);
                Assert.Equal("Business Address Book - Vendor", grid.FindForm().Text);
                Assert.Equal("Records: " + grid.Rows.Count, Screens.Field<StatusBar>(grid.FindForm(), "sbrBusinesses").Text);
                Assert.Contains("House Vendor", grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["ShortName"].Value));
                Assert.DoesNotContain("Samsung", grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["ShortName"].Value));
                using (var refused = Delete(grid, "House Vendor"))
                    Assert.Equal(2, refused.Dialogs.Count);
                using (Delete(grid, "Old Supplier"))
                    for (var until = DateTime.Now.AddSeconds(20); grid.Rows.Cast<UltraGridRow>().Any(r => (string)r.Cells["ShortName"].Value == "Old Supplier") && DateTime.Now < until;)
                        Application.DoEvents();
                Assert.Equal(0L, WasHost.Sql("SELECT COUNT(*) FROM BusinessAddressBook WHERE BAN = 23").Tables[0].Rows[0][0]);
                Assert.Equal(1L, WasHost.Sql("SELECT COUNT(*) FROM BusinessAddressBook WHERE BAN = 22").Tables[0].Rows[0][0]);
            }
        }

        // J82: a vendor made with its address in the editor is listed among the others (the list is searched again)
        // and reopens, selected, with its address, which the documents' Vendors dictionary answers.
        [Fact]
        public void AVendorIsSavedWithItsAddressAndReopened()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowVendors"))
            {
                var form = opened.Windows.OfType<WirelessClient.Manage.Businesses.BusinessAddressBook.BusinessAddressBookScreen>().Single();
                using (var created = Screens.While(() => Click(form, "btnCreate_Click")))
                {
                    var editor = created.Windows.Single();
                    Screens.Field<TextBox>(editor, "txtShortName").Text = "Depot";
                    Screens.Field<TextBox[]>(editor, "addressBoxes")[1].Text = "100 Dock Road";
                    Screens.Field<TextBox[]>(editor, "addressBoxes")[3].Text = "62701";
                    Click(editor, "btnSave_Click");
                }
                var names = new Func<object[]>(() => form.dgBusinesses.Rows.Cast<UltraGridRow>().Select(r => r.Cells["ShortName"].Value).ToArray());
                Screens.Until(() => names().Contains("House Vendor"), "the list searched again");
                var ban = Convert.ToInt32(form.dgBusinesses.Rows.Cast<UltraGridRow>().Single(r => "Depot".Equals(r.Cells["ShortName"].Value)).Cells["BAN"].Value);
                try
                {
                    form.dgBusinesses.Selected.Rows.Clear();
                    form.dgBusinesses.Rows.Cast<UltraGridRow>().Single(r => "Depot".Equals(r.Cells["ShortName"].Value)).Selected = true;
                    using (var edited = Screens.While(() => Click(form, "btnEdit_Click")))
                        Assert.Equal("100 Dock Road", Screens.Field<TextBox[]>(edited.Windows.Single(), "addressBoxes")[1].Text);
                    var vendor = (MelreVex.Wireless.Business.Dictionaries.Vendor)ValnoLia.Documents.UI.Dictionaries.DictionarySource.LookupDictionaryObject("Vendors", ban, true);
                    Assert.Equal("100 Dock Road\n62701", vendor.Address);
                }
                finally
                {
                    WasHost.Sql("DELETE FROM BusinessAddressBook WHERE BAN = @BAN; DELETE FROM BusinessesAndTypes WHERE BAN = @BAN", ("BAN", ban));
                }
            }
        }

        // The screen's search for all ('*', its name search's start), answered asynchronously.
        private static UltraGrid Search(Screens.Opened opened)
        {
            var form = opened.Windows.OfType<WirelessClient.Manage.Businesses.BusinessAddressBook.BusinessAddressBookScreen>().Single();
            Click(form, "btnSearch_Click");
            var search = Screens.Field<Button>(form, "btnSearch");
            for (var until = DateTime.Now.AddSeconds(20); !search.Enabled && DateTime.Now < until;)
                Application.DoEvents();
            return form.dgBusinesses;
        }

        // Deletes the named business, confirming the question.
        private static Screens.Opened Delete(UltraGrid grid, string name)
        {
            grid.Selected.Rows.Clear();
            grid.Rows.Cast<UltraGridRow>().Single(r => (string)r.Cells["ShortName"].Value == name).Selected = true;
            return Screens.While(() => Click(grid.FindForm(), "btnDelete_Click"), dialog => { dialog.DialogResult = DialogResult.Yes; return true; });
        }

        private static void Click(Control form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }
    }
}
