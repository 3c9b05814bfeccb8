// Part of the WAS server stand-in (stubs/WasServer): the Moneris pin pad's gateway settings (J119).
//   DAC Accounts.eSelectPlusProperties: the gateway's host, store id and API token
//     (sl_GatewayProperties esel_host, esel_store_id, esel_api_token of the gateway asked for) as
//     prop_name and prop_encr, each value encrypted with the public key the pin pad sends (RSA,
//     PKCS#1 v1.5), which only the pad's own key decrypts. A gateway id that is no number has none.
using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Sales
{
    public static class PinPadGateway
    {
        [Dac("Accounts.eSelectPlusProperties")]
        public static object Properties(object param)
        {
            var query = (object[])param;
            int gateway;
            var data = Database.Fill("SELECT Prop_Name AS prop_name, prop_value FROM sl_GatewayProperties WHERE GatewayID = @GatewayID " +
                                     "AND Prop_Name IN ('esel_host', 'esel_store_id', 'esel_api_token')", CommandType.Text,
                ShellData.Parameters("GatewayID", int.TryParse(Convert.ToString(query[0]), out gateway) ? (object)gateway : DBNull.Value));
            var table = data.Tables[0];
            table.Columns.Add("prop_encr", typeof(byte[]));
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(Convert.ToString(query[1]));
                foreach (DataRow row in table.Rows)
                {
                    row["prop_encr"] = rsa.Encrypt(Encoding.UTF8.GetBytes(Convert.ToString(row["prop_value"])), false);
                }
            }
            table.Columns.Remove("prop_value");
            return new DataSetResponse(data);
        }
    }
}
