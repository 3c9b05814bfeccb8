using System.Data;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.UIP.Locations;
using Xunit;

namespace Enterprise.Tests.Carriers
{
    // J98: stores and the location tree. The store picker (LocationTreeControl, on the reports and
    // the SOR manager) builds company > division > region > district > store rows from the
    // locations and the stores the user may use, and keeps the choice as ids joined by "|".
    public class LocationTreeTests
    {
        private static LocationItem Location(int id, int type, int parent, string name, bool active = true)
        {
            return new LocationItem { ID = id, LocationTypeID = type, ParentID = parent, DisplayName = name, Active = active };
        }

        private static DataTable Stores(params int[] ids)
        {
            var table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            foreach (var id in ids)
            {
                table.Rows.Add(id);
            }
            return table;
        }

        private static void Set(object control, string field, object value)
        {
            typeof(LocationTreeBaseControl).GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(control, value);
        }

        [Fact]
        public void StorePickerBuildsTheTreeAndKeepsTheChoice()
        {
            using (var host = new Form())
            {
                // Its designer reads the control's own .resx (images of the tree's levels).
                var picker = new LocationTreeControl();
                host.Controls.Add(picker);
                host.Show();

                // What the server and the permission manager hand it after a sign-in.
                Set(picker, "locations", new[]
                {
                    Location(1, 5, 0, "Company"), Location(2, 1, 1, "East"), Location(3, 2, 2, "Coast"),
                    Location(4, 3, 3, "Harbour"), Location(10, 4, 4, "North"), Location(11, 4, 4, "South"),
                    Location(12, 4, 4, "Closed", false), Location(13, 4, 4, "Other"),
                });
                Set(picker, "storesAllowed", Stores(10, 11, 12));
                Set(picker, "storesInactiveAllowed", Stores(10, 11, 12));
                Set(picker, "signature", "M001");

                // Only the active stores the user may use are listed, all chosen.
                picker.SelectAll();
                Assert.Equal("10|11", picker.SelectedRecords);
                Assert.Equal("North|South", picker.SelectedRecordsNames);
                Assert.True(picker.IsAllItemsChecked);

                // A chosen store not in the tree is kept beside the ones it shows.
                picker.SelectedRecords = "11|99";
                Assert.Equal("99|11", picker.SelectedRecords);
                Assert.Equal("South", picker.SelectedRecordsNames);
                Assert.Equal("South", picker.Value);
                Assert.False(picker.IsAllItemsChecked);

                // A store filter narrows the list to the stores it names.
                picker.StoreFilter = "10";
                Assert.Equal("North", picker.SelectedRecordsNames);
            }
        }

        // Unchecking Geographical turns the picker to its stores-only list.
        [Fact]
        public void UncheckingGeographicalShowsStoresOnly()
        {
            using (var host = new Form())
            {
                var picker = new LocationTreeBaseControl();
                host.Controls.Add(picker);
                host.Show();
                // Every store chosen (no store list is read here).
                Set(picker, "isGlobal", true);
                Screens.Field<CheckBox>(picker, "chkShowGeographical").Checked = false;
                Assert.True(picker.ShowStoresOnly);
                Assert.True(Screens.Field<CheckBox>(picker, "chkShowStoresOnly").Checked);
            }
        }
    }
}
