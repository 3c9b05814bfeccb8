using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.Products
{
    // Departments and categories logged on (J78).
    public class CategoriesLoggedOnTests
    {
        // J78: the category manager lists the departments and the selected one's categories; the
        // department editor refuses a nameless department and creates a named one; the category
        // editor refuses a name the department has and creates a new one in it. A department the
        // master data locks is shown locked with its categories, which take no new category. The new category's
        // deletion is refused while a product is filed under it (AllowDeleteCategory), then done. A
        // department edited opens with its tax settings and keeps them with its new description.
        [Fact]
        public void DepartmentsAreListedAndCreated()
        {
            LoggedOn.As("manager", "manager-pass");
            // Phones is a system department: the master data locks it, and its categories with it.
            WasHost.Sql("REPLACE INTO ww_MasterDataAccess (Kind, Reference, AccessLevelId) VALUES ('Department', 'DEP-PHN', 0)");
            using (var opened = Screens.Fire("ShowProductCatergoryManager"))
            {
                WasHost.Sql("DELETE FROM ww_MasterDataAccess WHERE Reference = 'DEP-PHN'");
                var form = opened.Windows.OfType<WirelessClient.Manage.Products.ProductCategoryManager>().Single();
                var departments = Screens.Field<ListBox>(form, "lbxDepartments");
                Assert.Equal(new object[] { "Phones", "Accessories" }, departments.Items.Cast<DataRowView>().Select(r => r["DepartmentName"]));
                Assert.Equal(new object[] { true, false }, departments.Items.Cast<DataRowView>().Select(r => r["LOCKED"]));
                departments.SelectedIndex = 0;
                Assert.Equal(new object[] { true }, Screens.Field<ListBox>(form, "lbxCategories").Items.Cast<DataRowView>().Select(r => r["LOCKED"]));
                Assert.False(Screens.Field<Button>(form, "btnAddCategory").Enabled);
                departments.SelectedIndex = 1;
                Assert.Equal(new object[] { "Cases", "Chargers" }, Screens.Field<ListBox>(form, "lbxCategories").Items.Cast<DataRowView>().Select(r => r["CategoryName"]));

                using (var adding = Screens.While(() => Click(form, "btnAddCategory_Click")))
                {
                    var editor = adding.Windows.OfType<WirelessClient.Manage.Products.CategoryEditor>().Single();
                    // Its boxes lie on their page (Mono's autoscale).
                    var boxes = Screens.Field<Panel>(editor, "pnlGeneral");
                    Assert.True(boxes.Parent.ClientRectangle.Contains(boxes.Bounds), boxes.Bounds + " in " + boxes.Parent.ClientRectangle);
                    Screens.Field<Control>(editor, "txtCategoryShortName").Text = "Cases";
                    Screens.Field<Control>(editor, "txtCategoryFullDescription").Text = "Screen protectors";
                    var answered = 0;
                    Func<Form, bool> count = dialog => { answered++; return false; };
                    using (var refused = Screens.While(() => { editor.DoCategorySave(false); Screens.Until(() => answered == 1, "the refusal"); }, count))
                        Assert.Contains("Cases", refused.Dialogs.Single());
                    Screens.Field<Control>(editor, "txtCategoryShortName").Text = "Screen protectors";
                    using (var saved = Screens.While(() => { editor.DoCategorySave(false); Screens.Until(() => answered == 2, "the save"); }, count))
                        Assert.Single(saved.Dialogs);
                    Assert.Equal(2, Convert.ToInt32(WasHost.Sql("SELECT DepartmentCode FROM ps_Categories WHERE CategoryName = 'Screen protectors'").Tables[0].Rows[0][0]));
                    Assert.Contains("Screen protectors", Screens.Field<ListBox>(form, "lbxCategories").Items.Cast<DataRowView>().Select(r => r["CategoryName"]));
                }

                // Deleted, it is refused while a product is filed under it, then deleted.
                var categories = Screens.Field<ListBox>(form, "lbxCategories");
                categories.SelectedItem = categories.Items.Cast<DataRowView>().Single(r => (string)r["CategoryName"] == "Screen protectors");
                WasHost.Sql("INSERT INTO ps_Products (ID, UPC, ShortDescription, CategoryCode) SELECT 2290, 'CAT-2290', 'Filed protector', ID FROM ps_Categories WHERE CategoryName = 'Screen protectors'");
                using (var refused = Screens.While(() => Click(form, "btnDeleteCategory_Click")))
                    Assert.Single(refused.Dialogs);
                WasHost.Sql("DELETE FROM ps_Products WHERE ID = 2290");
                Click(form, "btnDeleteCategory_Click");
                Screens.Until(() => !categories.Items.Cast<DataRowView>().Any(r => (string)r["CategoryName"] == "Screen protectors"), "the deletion");
                Assert.Equal(0L, WasHost.Scalar("SELECT COUNT(*) FROM ps_Categories WHERE CategoryName = 'Screen protectors'"));

                using (var editing = Screens.While(() => Click(form, "btnAddDepartment_Click")))
                {
                    var editor = editing.Windows.OfType<WirelessClient.Manage.Products.DepartmentEditor>().Single();
                    using (var refused = Screens.While(() => editor.DoDepartmentSave(false)))
                        Assert.Single(refused.Dialogs);
                    Screens.Field<Control>(editor, "txtDepartmentShortDescription").Text = "Tablets";
                    Screens.Field<Control>(editor, "txtDepartmentFullDescription").Text = "Tablets and e-readers";
                    using (var saved = Screens.While(() =>
                    {
                        editor.DoDepartmentSave(false);
                        // The answer comes back asynchronously.
                        for (var until = DateTime.Now.AddSeconds(20); DateTime.Now < until &&
                             !WirelessClient.ApplicationClient.dataset.ps_Departments.Rows.Cast<DataRow>().Any(r => (string)r["DepartmentName"] == "Tablets");)
                            Application.DoEvents();
                    }))
                        Assert.Single(saved.Dialogs);
                    Assert.Equal("Tablets and e-readers", WasHost.Sql("SELECT DepartmentFullName FROM ps_Departments WHERE DepartmentName = 'Tablets'").Tables[0].Rows[0][0]);
                }

                // Edited, a department opens with its tax settings and keeps them with the change.
                WasHost.Sql("UPDATE ps_Departments SET IsTaxable = 1, TaxCodes = '1,' WHERE ID = 2");
                try
                {
                    departments.SelectedItem = departments.Items.Cast<DataRowView>().Single(r => (string)r["DepartmentName"] == "Accessories");
                    using (var editing = Screens.While(() => Click(form, "btnEditDepartment_Click")))
                    {
                        var editor = editing.Windows.OfType<WirelessClient.Manage.Products.DepartmentEditor>().Single();
                        Assert.True(Screens.Field<RadioButton>(editor, "rbtnTaxable").Checked);
                        Assert.True(Screens.Field<WirelessClient.Manage.Businesses.BusinessAddressBook.Controls.ComboGridControl>(editor, "cbxTaxCode").Control.Items[0].Checked);
                        Screens.Field<Control>(editor, "txtDepartmentFullDescription").Text = "Cases and chargers";
                        using (Screens.While(() => { editor.DoDepartmentSave(false); Screens.Until(() => "Cases and chargers".Equals(WasHost.Scalar("SELECT DepartmentFullName FROM ps_Departments WHERE ID = 2")), "the save"); }))
                            Assert.Equal("1,", WasHost.Scalar("SELECT TaxCodes FROM ps_Departments WHERE ID = 2 AND IsTaxable"));
                    }
                }
                finally
                {
                    WasHost.Sql("UPDATE ps_Departments SET IsTaxable = NULL, TaxCodes = NULL, DepartmentFullName = 'Accessories' WHERE ID = 2");
                }
            }
        }

        private static void Click(Control form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }
    }
}
