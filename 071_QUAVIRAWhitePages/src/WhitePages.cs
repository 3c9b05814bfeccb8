/*
 * Looks up a phone number by fetching a configured search page and handing its text to a
 * wireless-domain page-parsing service, then splits the returned comma-separated address into the
 * caller's ref strings. The two public lookups share one path: FindPersonalPhone or
 * FindBusinessPhone calls StartPhoneSearch, which fetches the page, sends it for parsing and maps
 * the parser's state through Convert. Both lookups turn any exception into NotAvailable. Within
 * this class only Successful, NotFound and NotAvailable are ever returned.
 */
namespace QUAVIRA.WhitePages
{
    using System;
    using System.IO;
    using System.Net;
    using System.Xml.Serialization;
    using MelreVex.Wireless.Client;
    using DaldeNo.Api;
    using ValnoLia.Service.WhitePages.Contract;

    public class WhitePages
    {
        public enum WhitePagesServerStatus
        {
            Successful, NotFound, NotAvailable, StreetIsMissing, PhoneToSearchIsIncomplete, FailedConnection
        }
        public enum RecordType
        {
            Personal, Business
        }

        /// <summary>
        /// The private constructor means the class cannot be instantiated, so every member is used
        /// statically.
        /// </summary>
        private WhitePages()
        {
        }

        /// <summary>
        /// A client is requested from the current wireless domain's session manager on every call
        /// rather than cached here.
        /// </summary>
        private static WirelessSvcClient<IWhitePageService> GetWhitePageService()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IWhitePageService>();
        }

        /// <summary>
        /// Only three parser states have their own mapping, and any other state maps to NotFound.
        /// </summary>
        private static WhitePages.WhitePagesServerStatus Convert(ProcessingStateType state)
        {
            switch (state)
            {
                case ProcessingStateType.NotFound:
                    {
                        return WhitePages.WhitePagesServerStatus.NotFound;
                    }
                case ProcessingStateType.NotAvailable:
                    {
                        return WhitePages.WhitePagesServerStatus.NotAvailable;
                    }
                case ProcessingStateType.Successful:
                    {
                        return WhitePages.WhitePagesServerStatus.Successful;
                    }
                default:
                    {
                        //never happen
                        return WhitePages.WhitePagesServerStatus.NotFound;
                    }
            }
        }

        /// <summary>
        /// On Successful, pAddressString receives the parsed address. When the service response is
        /// null it is left untouched and NotAvailable is returned.
        /// </summary>
        private static WhitePages.WhitePagesServerStatus StartPhoneSearch(string sPhone, ref string pAddressString)
        {
            // Up to five fetches are made, but only an empty or whitespace body causes a retry. An
            // exception from GetResponse leaves the loop at once and reaches the caller's catch.
            int pRetriesConut = 5;
            string pResult = null;
            while (pRetriesConut > 0)
            {
                // The search page is the setting "WhitePages.SearchUrl" (the launcher's App.config).
                // The phone number is appended to it unencoded, so characters such as '&' or spaces
                // in sPhone become part of the URL as given.
                WebRequest wrq = WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["WhitePages.SearchUrl"] + sPhone);
                using (StreamReader sr = new StreamReader(wrq.GetResponse().GetResponseStream()))
                {
                    pResult = sr.ReadToEnd();
                    sr.Close();
                }

                pRetriesConut--;
                // If all five bodies are blank, the last blank body is still sent to the parser
                // below.
                if (pResult != null && pResult.Trim().Length != 0)
                {
                    break;
                }
            }

            WhitePageRequestMessage whRequest = new WhitePageRequestMessage();
            whRequest.PageContent = pResult;
            whRequest.PageSource = PageSourceType.GoogleWeb;
            WhitePageResponseMessage response = GetWhitePageService().ServiceOperation(o => o.ParsePageContent(whRequest), null);
            if (response == null)
            {
                return WhitePagesServerStatus.NotAvailable;
            }
            pAddressString = response.Address;
            return Convert(response.Status);
        }

        public static WhitePages.WhitePagesServerStatus FindPersonalPhone(string sPhone, ref string sFirstName, ref string sMI, ref string sLastName, ref string sStreetAddress, ref string sCity, ref string sState, ref string sZip)
        {
            try
            {
                string pResult = "";
                // pResult starts as "" so that it still holds a string if StartPhoneSearch returns
                // before assigning it.
                WhitePages.WhitePagesServerStatus pRetStatus = WhitePages.StartPhoneSearch(sPhone, ref pResult);
                // A Successful status with a null address is reported as NotFound, so the Split
                // below never sees null.
                if (pRetStatus == WhitePages.WhitePagesServerStatus.Successful && pResult == null)
                {
                    return WhitePages.WhitePagesServerStatus.NotFound;
                }
                if (pRetStatus == WhitePages.WhitePagesServerStatus.Successful)
                {
                    // Field 1 is skipped. For "First M Last, x, 12 Main St, Springfield, IL
                    // 62701", fields 0, 2, 3 and 4 give name, street, city and "IL 62701".
                    string[] pAddressInfo = pResult.Split(',');
                    string[] pFullName = ((string)pAddressInfo.GetValue(0)).Trim().Split(' ');
                    sFirstName = ((string)pFullName.GetValue(0)).Trim();
                    // Three words give first, middle initial (first character of word two) and
                    // last name. Two or more than three words take word two as last name, and one
                    // word sets only the first name.
                    if (pFullName.Length == 3)
                    {
                        sMI = ((string)pFullName.GetValue(1)).Trim().Substring(0, 1);
                        sLastName = ((string)pFullName.GetValue(2)).Trim();
                    }
                    else if (pFullName.Length > 1)
                    {
                        sLastName = ((string)pFullName.GetValue(1)).Trim();
                    }
                    // Each later field is assigned only if present. Ref parameters with no
                    // matching field keep whatever the caller passed in.
                    if (pAddressInfo.Length > 2)
                    {
                        sStreetAddress = ((string)pAddressInfo.GetValue(2)).Trim();
                    }
                    if (pAddressInfo.Length > 3)
                    {
                        sCity = ((string)pAddressInfo.GetValue(3)).Trim();
                    }
                    if (pAddressInfo.Length > 4)
                    {
                        // For "IL 62701", a single-space split gives state "IL" and zip "62701".
                        string[] pStateZip = ((string)pAddressInfo.GetValue(4)).Trim().Split(' ');
                        if (pStateZip.Length >= 1)
                        {
                            sState = ((string)pStateZip.GetValue(0)).Trim();
                        }
                        if (pStateZip.Length >= 2)
                        {
                            sZip = ((string)pStateZip.GetValue(1)).Trim();
                        }
                    }
                }
                return pRetStatus;
            }
            catch (Exception)
            {
                return WhitePages.WhitePagesServerStatus.NotAvailable;
            }
        }

        public static WhitePages.WhitePagesServerStatus FindBusinessPhone(string sPhone, ref string sCompanyName, ref string sStreetAddress, ref string sCity, ref string sState, ref string sZip)
        {
            try
            {
                string pResult = "";
                WhitePages.WhitePagesServerStatus pRetStatus = WhitePages.StartPhoneSearch(sPhone, ref pResult);
                // The fields follow the personal layout: company name first, then street, city and
                // "state zip" at indexes 2 to 4.
                if (pRetStatus == WhitePages.WhitePagesServerStatus.Successful)
                {
                    string[] pAddressInfo = pResult.Split(',');
                    // Split always returns at least one element, so the company name is set on
                    // every successful result.
                    if (pAddressInfo.Length >= 1)
                    {
                        sCompanyName = ((string)pAddressInfo.GetValue(0)).Trim();
                    }
                    if (pAddressInfo.Length >= 3)
                    {
                        sStreetAddress = ((string)pAddressInfo.GetValue(2)).Trim();
                    }
                    if (pAddressInfo.Length >= 4)
                    {
                        sCity = ((string)pAddressInfo.GetValue(3)).Trim();
                    }
                    if (pAddressInfo.Length >= 5)
                    {
                        string[] pStateZip = ((string)pAddressInfo.GetValue(4)).Trim().Split(' ');
                        if (pStateZip.Length >= 1)
                        {
                            sState = ((string)pStateZip.GetValue(0)).Trim();
                        }
                        if (pStateZip.Length >= 2)
                        {
                            sZip = ((string)pStateZip.GetValue(1)).Trim();
                        }
                    }
                }
                return pRetStatus;
            }
            catch
            {
                return WhitePages.WhitePagesServerStatus.NotAvailable;
            }
        }
    }

}
