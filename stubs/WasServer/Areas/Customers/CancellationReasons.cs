// Part of the WAS server stand-in (stubs/WasServer): the reasons a line is cancelled for
// (IServiceFacade.DoProcess id 1FB37423-..., 037 ReasonCancellationCodeManager, which the
// activation screen's cancel reason list reads): the rows of ReasonCancellationCodes
// (Database/21_customers.sql) as table "ReasonCancellationCode" (ID, Name).
using System.Data;
using ValnoLia.Service.Contract;
using WasServer.Services;

namespace WasServer.Areas.Customers
{
    public static class CancellationReasons
    {
        [DoProcess("1FB37423-3A36-4FC6-855D-9BC536290113")]
        public static LowResponseMessage Load(LowRequestMessage request)
        {
            var answer = new DataSet();
            var table = answer.Tables.Add("ReasonCancellationCode");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            ShellData.Fill(table, "SELECT ID, Name FROM ReasonCancellationCodes ORDER BY Name");
            return ShellData.Answer(answer);
        }
    }
}
