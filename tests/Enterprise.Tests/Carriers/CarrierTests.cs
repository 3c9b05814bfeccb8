using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.UIP;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms;
using Xunit;

namespace Enterprise.Tests.Carriers
{
    // J80: carriers, markets, dealer codes, contract terms and commission types (104's
    // ServicePlanManagements, joined to 072's business objects by their attributes).
    public class CarrierTests
    {
        [Fact]
        public void ShowCarriersAnswersAuthenticationFailureWhileLoggedOff()
        {
            Server.LoggedOn.Off();
            // Before a sign-in there is no permission source: CarrierProcesses.Show says so and
            // opens no carriers window.
            using (var opened = Screens.Fire("ShowCarriers"))
            {
                Assert.Equal(new[] { "System.Windows.Forms.MessageBox+MessageBoxForm:  Message: Authentication failure." }, opened.Dialogs);
                Assert.DoesNotContain(opened.Windows, w => w is MelreVex.Wireless.UIP.ServicePlanManagements.Carriers.CarriersForm);
            }
        }

        [Fact]
        public void ShowDealerCodesListOpensTheDealerCodesList()
        {
            using (var opened = Screens.Fire("ShowDealerCodesList"))
            {
                var form = opened.Windows.OfType<WirelessClient.Manage.Admin.CarrierDealerCodes.frmCarrierDealerCodesView>().Single();
                Assert.Equal("Carrier Dealer Codes", form.Text);
            }
        }

        [Fact]
        public void CarrierObjectsFindTheirProcessesAndPresentationsInThisBuild()
        {
            // The grids colour a carrier by its presentation class, named on Carrier by attribute.
            Assert.Equal(Color.Black, ObjectUserPresentationBase.GetSettings(new Carrier(1, "Alpha", true)).ViewColor);
            Assert.Equal(Color.Gray, ObjectUserPresentationBase.GetSettings(new Carrier(2, "Beta", false)).ViewColor);

            // A market's toolbar lists its actions by sort order; each is gated by the
            // "...Allowed" method of CarrierMarketProcesses, which refuses a mixed selection.
            var market = new CarrierMarket(new Carrier(1, "Alpha", true));
            var actions = ObjectExplorerHelper.GetObjectActions(market, null).Cast<ActionData>().Select(a => a.Action).ToList();
            Assert.Equal(new[] { "Delete", "Modify" }, actions.Select(a => a.ActionMethodName));
            Assert.All(actions, a => Assert.True(a.HasAllowedMethod));
            Assert.All(actions, a => Assert.False(a.FireAllowed(new object[] { market, "not a market" })));
        }

        [Fact]
        public void ACopyOfACarriersPlanOptionsHoldsItsCopiesAlone()
        {
            // An option of the shared cache (taken out again): the copy of the carrier's options
            // holds a copy of it alone.
            var carrier = new Carrier(9102, "Delta", true);
            var cache = ServicePlanManager.Instance.CashServicePlanOption;
            cache.Add(new ServicePlanOption(new ServicePlanOptionGroup(carrier), 9102, "Voicemail"));
            var options = new ServicePlanOptionCollection(carrier);
            var copy = options.Copy();
            var option = options[0];
            cache.Remove(option);
            Assert.NotSame(option, Assert.Single(copy));
        }

        [Fact]
        public void GridExplorerShowsAListWhoseObjectsHaveNoActions()
        {
            // No action means no toolbar; the first row is still activated and selected.
            using (var explorer = new ObjectGridExplorer())
            {
                explorer.DataSource = new { Names = new System.Collections.Generic.List<string> { "Alpha", "Beta" } };
                explorer.ListMember = "Names";
                Assert.Equal(2, Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(explorer, "ultraGrid1").Rows.Count);
            }
        }

        [Fact]
        public void GridExplorerKeepsEachRowsOwnEditability()
        {
            // A read-only object's row is not edited; the editable object's row beside it is.
            using (var explorer = new ObjectGridExplorer())
            {
                explorer.DataSource = new { Lines = new System.Collections.Generic.List<Line> { new Line { Name = "Alpha" }, new Line { Name = "Beta", Locked = true } } };
                explorer.ListMember = "Lines";
                var rows = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(explorer, "ultraGrid1").Rows;
                Assert.Equal(Infragistics.Win.UltraWinGrid.Activation.AllowEdit, rows[0].Cells["Name"].Activation);
                Assert.Equal(Infragistics.Win.UltraWinGrid.Activation.NoEdit, rows[1].Cells["Name"].Activation);
            }
        }

        [ObjectPresentation("Enterprise.Tests.Carriers.CarrierTests+LinePresentation,Enterprise.Tests")]
        public class Line
        {
            public string Name { get; set; }
            public bool Locked { get; set; }
        }

        public class LinePresentation : ObjectUserPresentationBase
        {
            public LinePresentation() : base(typeof(Line)) { }
            protected override ObjectUserPresentationSetting GetObjectSettings(object obj) => new ObjectUserPresentationSetting(Color.Black, null, ((Line)obj).Locked);
        }

        [Fact]
        public void GridExplorerMovesAContractTypesListsActiveColumnToTheFourthPlace()
        {
            using (var explorer = new ObjectGridExplorer())
            {
                explorer.DataSource = new { Types = new ContractTypes { new ContractTypeLine { Active = true, Name = "Prepaid", Code = "PP", Term = 12 } } };
                explorer.ListMember = "Types";
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(explorer, "ultraGrid1");
                Assert.Equal(3, grid.DisplayLayout.Bands[0].Columns["Active"].Header.VisiblePosition);
            }
        }

        public class ContractTypes : System.Collections.Generic.List<ContractTypeLine> { }

        public class ContractTypeLine
        {
            public bool Active { get; set; }
            public string Name { get; set; }
            public string Code { get; set; }
            public int Term { get; set; }
        }

        [Fact]
        public void NewItemDialogTakesOnlyANameItsFieldConstraintAllows()
        {
            // The "Create New ..." dialog of carriers, markets, commission types and plan groups.
            var constraint = new FieldConstraintAttribute { MinLength = 2, MaxLength = 10, AllowedChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ -" };
            using (var form = new CreateNewForm { FieldConstraint = constraint })
            {
                TextBox name = Screens.Field<TextBox>(form, "txtName");
                Button create = Screens.Field<Button>(form, "btnAction");
                Assert.Equal(10, name.MaxLength);

                // The name is trimmed before its length is measured.
                form.ObjectName = "  A  ";
                Assert.False(create.Enabled);
                form.ObjectName = " AB ";
                Assert.True(create.Enabled);
                Assert.Equal("AB", form.ObjectName);

                // Typed characters outside the allowed ones are dropped; control keys pass.
                var keyPress = typeof(CreateNewForm).GetMethod("txtName_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                Func<char, bool> dropped = c =>
                {
                    var e = new KeyPressEventArgs(c);
                    keyPress.Invoke(form, new object[] { name, e });
                    return e.Handled;
                };
                Assert.True(dropped('7'));
                Assert.False(dropped('Q'));
                Assert.False(dropped('\b'));
            }
        }
    }
}
