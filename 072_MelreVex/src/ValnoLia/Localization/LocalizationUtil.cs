/*
 * Static entry points for localization. ApplyLanguage hands a control tree and a language code to
 * a ResourceReader. CreateResource asks a ResourceWriter for resource text that describes a
 * container. Four mask properties work out the zip code and SSN input masks for the country that
 * the server marks as selected. Each mask getter sends the same stored-procedure request and reads
 * the returned CRMCountry table. It takes the first row flagged IsSelected, then picks the mask
 * from the first session language whose code contains that country code. The result is cached in a
 * static field until the property's setter clears it.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using wscommon;
using System.Linq;

namespace ValnoLia.Localization 
{
    using System.Windows.Forms;
    using ValnoLia.Localization.Core;
    using System.Data;
    using System.Data.SqlClient;
    using MelreVex.Wireless.Client;
    using System.IO; 

    /// <summary>
    /// Utilitary class for localization and globalization purposes
    /// </summary>
    public static class LocalizationUtil
    {
        /// <summary>
        /// Process-wide caches, one per mask property; an empty string means "not resolved yet", so
        /// a mask that resolves to empty is fetched from the server again on every get.
        /// </summary>
        private static string mask = string.Empty;
        private static string ssnmask = string.Empty;
        private static string ssngridmask = string.Empty;
        private static string ssngridmaskhidden = string.Empty;
        /// <summary>
        /// Walks the container and apply the translation defined in the langauge xml file.
        /// </summary>
        /// <param name="container">The form to process. Its children will be localized</param>
        /// <param name="lang">The language to process. Expected format is ISO 639-1 and ISO 3166 (like fr-CA)</param>

        public static void ApplyLanguage(Control container, string lang)
        {
            // All reading and applying of translations happens in ResourceReader.Read; this
            // overload only chooses the language.
            ResourceReader reader = new ResourceReader(container);
            reader.Read(lang);
        }
        /// <summary>
        /// Walks the container and apply the translation defined in the langauge xml file.
        /// </summary>
        /// <param name="container">The container to process. Its children will be localized. Only controls that implement UserControl will be recurssed por localization.</param>
        /// <param name="lang">The language to process. Expected format is ISO 639-1 and ISO 3166 (like fr-CA)</param>
        public static void ApplyLanguage(Control container, Control parent, string lang)
        {
            // Same as the overload above, but Read also receives the parent control alongside the
            // language.
            ResourceReader reader = new ResourceReader(container);
            reader.Read(parent, lang);
        }

        /// <summary>
        /// Create the source code for given form
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static string CreateResource(Control container)
        {
            // Returns whatever text ResourceWriter.Write builds for the container;
            // LocalizationFormBase shows this text in ResourceHelperScreen.
            ResourceWriter writer = new ResourceWriter(container);
            return writer.Write();
        }

        /// <summary>
        /// Reads the session's current language code directly, without the design-mode fallback to
        /// en-US that LocalizationFormBase applies.
        /// </summary>
        public static string GetSelectedLanguageCode()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code;
        }

        public static string ZipCodeMask
        {
            get
            {
                // The server is queried only while the cache is empty; once a non-empty mask is
                // found, later gets return it without a round trip.
                if (String.IsNullOrEmpty(mask))
                {

                    // The request is built and sent outside the try, so a failure while sending
                    // goes to the caller instead of being logged.
                    RequestMessage req = new RequestMessage("sp_execute", "spCRMCountry_GetList");
                    req.addParameter("RETURN_TABLE", "CRMCountry");
                    String responseString = TransportFacade.CallSendToServer(req.ToString(), null);
                    try
                    {
                        // The response's Data is XML that is loaded into a DataSet; if it has no
                        // CRMCountry table, the Rows access throws and ends in the catch below.
                        ResponseMessage responseMessage = ResponseMessage.RestoreObject(responseString);
                        using (DataSet ds = new DataSet())
                        {
                            ds.ReadXml(new StringReader(responseMessage.Data));
                            string defaultCountry = string.Empty;

                            // Only the first row with IsSelected true counts; an IsSelected value
                            // that Convert.ToBoolean cannot read, such as DBNull, throws and is
                            // logged.
                            foreach (DataRow dr in ds.Tables["CRMCountry"].Rows)
                            {
                                if (Convert.ToBoolean(dr["IsSelected"]))
                                {
                                    defaultCountry = Convert.ToString(dr["CountryCode"]);
                                    break;
                                }
                            }

                            // When no country is flagged, the mask comes from the session's
                            // current language instead.
                            if (String.IsNullOrEmpty(defaultCountry))
                            {
                                mask = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.ZipCodeMask;

                            }
                            else
                            {
                                // Match is by substring. For example, CountryCode "CA" matches
                                // both "fr-CA" and "en-CA", and whichever comes first in Languages
                                // wins. If no code contains the country, mask stays empty and the
                                // next get queries the server again.
                                foreach (MelreVex.Wireless.Client.Localization.Language lang in WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.Languages)
                                {
                                    if (lang.Code.Contains(defaultCountry))
                                    {
                                        mask = lang.ZipCodeMask;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // After logging, the cached field is left as it was, so the getter returns
                        // empty unless an earlier step already assigned it.
                        WirelessClient.ApplicationClient.WriteExceptionToLog(ex);

                    }
                }
                return mask;
            }
            // The assigned value is discarded; any assignment just clears the cache, so the next
            // get reloads the mask from the server.
            set
            {
                mask = string.Empty;

            }
        }

        /// <summary>
        /// Same lookup as ZipCodeMask, cached in ssnmask and reading each language's SSNMask.
        /// </summary>
        public static string SSNMask
        {
            get
            {
                if (String.IsNullOrEmpty(ssnmask))
                {

                    RequestMessage req = new RequestMessage("sp_execute", "spCRMCountry_GetList");
                    req.addParameter("RETURN_TABLE", "CRMCountry");
                    String responseString = TransportFacade.CallSendToServer(req.ToString(), null);
                    try
                    {
                        ResponseMessage responseMessage = ResponseMessage.RestoreObject(responseString);
                        using (DataSet ds = new DataSet())
                        {
                            ds.ReadXml(new StringReader(responseMessage.Data));
                            string defaultCountry = string.Empty;

                            foreach (DataRow dr in ds.Tables["CRMCountry"].Rows)
                            {
                                if (Convert.ToBoolean(dr["IsSelected"]))
                                {
                                    defaultCountry = Convert.ToString(dr["CountryCode"]);
                                    break;
                                }
                            }

                            if (String.IsNullOrEmpty(defaultCountry))
                            {
                                ssnmask = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.SSNMask;

                            }
                            else
                            {
                                foreach (MelreVex.Wireless.Client.Localization.Language lang in WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.Languages)
                                {
                                    if (lang.Code.Contains(defaultCountry))
                                    {
                                        ssnmask = lang.SSNMask;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WirelessClient.ApplicationClient.WriteExceptionToLog(ex);

                    }
                }
                return ssnmask;
            }
            set
            {
                // Any assignment clears the SSN mask cache so the next get reloads it.
                ssnmask = string.Empty;

            }
        }

        /// <summary>
        /// Same lookup as ZipCodeMask, cached in ssngridmask and reading each language's
        /// SSNGridMask.
        /// </summary>
        public static string SSNGridMask
        {
            get
            {
                if (String.IsNullOrEmpty(ssngridmask))
                {

                    RequestMessage req = new RequestMessage("sp_execute", "spCRMCountry_GetList");
                    req.addParameter("RETURN_TABLE", "CRMCountry");
                    String responseString = TransportFacade.CallSendToServer(req.ToString(), null);
                    try
                    {
                        ResponseMessage responseMessage = ResponseMessage.RestoreObject(responseString);
                        using (DataSet ds = new DataSet())
                        {
                            ds.ReadXml(new StringReader(responseMessage.Data));
                            string defaultCountry = string.Empty;

                            foreach (DataRow dr in ds.Tables["CRMCountry"].Rows)
                            {
                                if (Convert.ToBoolean(dr["IsSelected"]))
                                {
                                    defaultCountry = Convert.ToString(dr["CountryCode"]);
                                    break;
                                }
                            }

                            if (String.IsNullOrEmpty(defaultCountry))
                            {
                                ssngridmask = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.SSNGridMask;

                            }
                            else
                            {
                                foreach (MelreVex.Wireless.Client.Localization.Language lang in WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.Languages)
                                {
                                    if (lang.Code.Contains(defaultCountry))
                                    {
                                        ssngridmask = lang.SSNGridMask;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WirelessClient.ApplicationClient.WriteExceptionToLog(ex);

                    }
                }
                return ssngridmask;
            }
            set
            {
                // Any assignment clears the grid mask cache so the next get reloads it.
                ssngridmask = string.Empty;

            }
        }

        /// <summary>
        /// Same lookup as ZipCodeMask, cached in ssngridmaskhidden and reading each language's
        /// SSNGridMaskHidden.
        /// </summary>
        public static string SSNGridMaskHidden
        {
            get
            {
                if (String.IsNullOrEmpty(ssngridmaskhidden))
                {

                    RequestMessage req = new RequestMessage("sp_execute", "spCRMCountry_GetList");
                    req.addParameter("RETURN_TABLE", "CRMCountry");
                    String responseString = TransportFacade.CallSendToServer(req.ToString(), null);
                    try
                    {
                        ResponseMessage responseMessage = ResponseMessage.RestoreObject(responseString);
                        using (DataSet ds = new DataSet())
                        {
                            ds.ReadXml(new StringReader(responseMessage.Data));
                            string defaultCountry = string.Empty;

                            foreach (DataRow dr in ds.Tables["CRMCountry"].Rows)
                            {
                                if (Convert.ToBoolean(dr["IsSelected"]))
                                {
                                    defaultCountry = Convert.ToString(dr["CountryCode"]);
                                    break;
                                }
                            }

                            if (String.IsNullOrEmpty(defaultCountry))
                            {
                                ssngridmaskhidden = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.SSNGridMaskHidden;

                            }
                            else
                            {
                                foreach (MelreVex.Wireless.Client.Localization.Language lang in WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.Languages)
                                {
                                    if (lang.Code.Contains(defaultCountry))
                                    {
                                        ssngridmaskhidden = lang.SSNGridMaskHidden;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WirelessClient.ApplicationClient.WriteExceptionToLog(ex);

                    }
                }
                return ssngridmaskhidden;
            }
            set
            {
                // Any assignment clears the hidden grid mask cache so the next get reloads it.
                ssngridmaskhidden = string.Empty;

            }
        }

    }
}
