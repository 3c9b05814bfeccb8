/*
 * Fetches the password rules from the server through a stored-procedure request and formats them
 * as lines of text. ReturnPasswordRules calls GetPassRules, which sends the request synchronously
 * and restores the response.
 */
using System;
using System.Linq;
using System.Data;

using System.Windows.Forms;
using System.Xml;
using MelreVex.Wireless.Client;
using wscommon;

namespace WirelessClient.Manage.Admin.UserManagement
{
        internal class GetPasswordRules
        {
        public string ReturnPasswordRules()
        {
            string Rules = string.Empty;
            ResponseMessage rspm = GetPassRules();

            using (DataSet ds = new DataSet())
            {
                // The data is read as an XML fragment with DTD processing prohibited and loaded
                // into the data set as a DiffGram.
                XmlTextReader reader = new XmlTextReader(rspm.Data, XmlNodeType.Element, null);
                reader.DtdProcessing = DtdProcessing.Prohibit;
                ds.ReadXml(reader, XmlReadMode.DiffGram);
                foreach (DataRow dr in ds.Tables["RETURN_TABLE"].Rows)
                {
                    // Rows whose first column names the validity or warning settings are skipped.
                    // Each other row becomes "column 2: column 1" on its own line, and no rows
                    // yield an empty string.
                    if (!dr.ItemArray[0].ToString().Contains("PasswordValidity") && !dr.ItemArray[0].ToString().Contains("PasswordWarning"))
                    {
                        Rules += string.Format("{0}: {1}\r\n", dr.ItemArray[2], dr.ItemArray[1]);
                    }
                }
            }

            return Rules;
        }

        public ResponseMessage GetPassRules()
            {
                RequestMessage rm = new RequestMessage("sp_execute", "[security].[spGet_PasswordRules]");
                rm.addParameter("RETURN_TABLE", "RETURN_TABLE");
                return ResponseMessage.RestoreObject(SendToServer(rm.ToString()));
            }

            private string SendToServer(string messagetoserver)
            {
            return TransportFacade.CallSendToServer(messagetoserver);

            }

        }
    }
