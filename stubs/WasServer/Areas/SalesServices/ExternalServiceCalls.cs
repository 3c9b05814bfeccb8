// Part of the WAS server stand-in (stubs/WasServer): the outside services' calls the client makes
// through the host (DoProcess 65855177, 025's FrmWizard.CallExternalService, request
// "ExtWebServiceCallCommand", table CallParams), each recorded in ext_ServiceCalls
// (Database/25_salesservices.sql) and answered as ExtWebServiceCall.CallResponse.Result:
//   "CheckTransactionRequiresClientSideProcessing" (a receipt voided from the sales log, J39): "N",
//     the stored sales' lines keep no outside service (sl_ReceiptItems has no service info).
// Other commands are a carrier's own processing, which no service stands behind here: refused. They
// are the tender's business-account check "BTAComponentAddVerify" and the serial tracking's
// "KenanIMEIHistory" (the carrier's billing system; the latter only with the VELTADEX customization,
// off in ww_DBInfo), "GetExternalServiceInfos" (a void of the terminal's bundles, asked only when
// the check above answers yes or for AlreRen items, which only the provider's pages add) and the
// outside plugins' own commands.
// A service's settings ("BillPaymentGetSettingsCommand") are answered in ExternalServices.cs.
// The SELTAVO third party's requests (a JalneLorServiceSchema) are answered in Seltavo.cs.
using System;
using System.Data;
using ValnoLia.Modules.Contract.BillPayment;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.SalesServices
{
    public static class ExternalServiceCalls
    {
        [DoProcess("65855177-41EB-4685-B304-7E8DFF5C019D")]
        public static LowResponseMessage Run(LowRequestMessage request)
        {
            if (request.RequestData.DataSetName == "JalneLorServiceSchema")
                return Seltavo.Run(request.RequestData);
            if (request.RequestData.DataSetName == "BillPaymentGetSettingsCommand")
                return ExternalServices.Settings(request.RequestData);
            ShellData.Session();
            var call = request.RequestData.Tables["CallParams"].Rows[0];
            Database.Execute("INSERT INTO ext_ServiceCalls (ServiceCode, CommandName, Params, LocationID, UserName) VALUES (@ServiceCode, @CommandName, @Params, @LocationID, @UserName)",
                CommandType.Text, ShellData.Parameters("ServiceCode", call["ServiceCode"], "CommandName", call["CommandName"], "Params", call["Params"],
                    "LocationID", call["LocationID"], "UserName", call["UserName"]));
            if (Convert.ToString(call["CommandName"]) != "CheckTransactionRequiresClientSideProcessing")
                throw new NotSupportedException("No outside service command \"" + call["CommandName"] + "\".");
            var answer = new ExtWebServiceCall();
            var row = answer.CallResponse.NewRow();
            row["ServiceCode"] = call["ServiceCode"];
            row["ErrorCode"] = row["ErrorDescription"] = "";
            row["IsExternalError"] = false;
            row["Result"] = "N";
            answer.CallResponse.Rows.Add(row);
            return ShellData.Answer(answer);
        }
    }
}
