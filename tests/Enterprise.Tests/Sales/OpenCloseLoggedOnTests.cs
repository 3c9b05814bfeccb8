using System.Linq;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinEditors;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using Xunit;

namespace Enterprise.Tests.Sales
{
    // J40: the register's open/close menu item on this terminal's register R1 (rows_sales.sql:
    // store 1, default float 100). Its opening and closing screens are dialogs taken out of the
    // MDI area.
    public class OpenCloseLoggedOnTests
    {
        // The drawer opens with its float counted by denomination (5 x $20) and closes again, all
        // of it deposited (no float left).
        [Fact]
        public void OpenTheDrawerCountedByDenominationThenCloseIt()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_CashRegisterLog");
            Config.GetLocalEnvironment().SetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName("Connection.CashRegisterNumber"), "R1");
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                Screens.While(() => OpenOrClose(register), dialog =>
                {
                    if (dialog.GetType().Name == "DenominationCountScreen")
                    {
                        var twenties = Screens.Field<UltraNumericEditor>(dialog, "numericTwenty");
                        twenties.Value = 5;
                        twenties.DataBindings["Value"].WriteValue();
                        Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "buttonOK").PerformClick();
                        return true;
                    }
                    if (dialog.GetType().Name != "OpenRegisterScreen")
                    {
                        return false;
                    }
                    // Clicked after this handler returns, so the dialogs they show are answered too.
                    dialog.BeginInvoke(new System.Action(() =>
                    {
                        Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "btnDenomination").PerformClick();
                        Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "buttonOK").PerformClick();
                    }));
                    return true;
                });
                Screens.While(() => OpenOrClose(register), dialog =>
                {
                    if (dialog.GetType().Name != "CloseRegisterScreen")
                    {
                        return false;
                    }
                    dialog.BeginInvoke(new System.Action(() => Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "buttonOK").PerformClick()));
                    return true;
                });
                var log = WasHost.Sql("SELECT ActionType, CashAmount, BatchId FROM sl_CashRegisterLog ORDER BY ID").Tables[0];
                Assert.Equal("OPEN|100.0000|1,CLOSE|0.0000|1", string.Join(",", log.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray))));
            }
        }

        private static void OpenOrClose(CashRegisterForm register)
        {
            register.GetType().GetMethod("miOpenCloseRegister_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(register, new object[] { null, null });
        }
    }
}
