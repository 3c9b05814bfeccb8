/*
 * Loads the localized strings of one report or form, for the session's current language, from its
 * satellite assembly into a name-to-text dictionary. LabelsList loads on first use, the
 * ReportFullName setter reloads at once, and GetLabelByControlName reads from the dictionary. When
 * no resources are found, labelsList stays null, so every later LabelsList access tries loading
 * again.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Collections;
using System.Reflection;

namespace MelreVex.Wireless.Client
{
    public class ReportLocalizer
    {
        private string reportFullName;
        private Dictionary<string, string> labelsList;
        private Type formType;

        public ReportLocalizer(string reportFullName)
        {
            this.reportFullName = reportFullName;
        }

        /// <summary>
        /// formType is the fallback used to find the assembly when reportFullName cannot be
        /// resolved by Type.GetType.
        /// </summary>
        public ReportLocalizer(string reportFullName, Type form)
            : this(reportFullName)
        {
            formType = form;
        }

        /// <summary>
        /// This constructor sets no fallback type, so loading depends on the report's type
        /// resolving by its name alone.
        /// </summary>
        public ReportLocalizer(object report)
        {
            this.reportFullName = report.GetType().FullName;
        }

        private void GetReportLocatedXML()
        {
            labelsList = null;
            Stream stream = null;
            IResourceReader reader = null;

            try
            {
                // An unknown language code makes this constructor throw outside the inner catch,
                // so the exception leaves the method after the finally block runs.
                CultureInfo cinfo = new CultureInfo(GetSelectedLanguage());
                Type searchType;
                if (Type.GetType(this.reportFullName) != null)
                {
                    searchType = Type.GetType(this.reportFullName);
                }
                else
                {
                    searchType = formType;
                }
                // Example: reportFullName "A.Reports.Sales" with language code "ru-RU" reads the
                // resource "A.Reports.Sales.ru-RU.resources" from the ru-RU satellite assembly.
                string name = this.reportFullName + "." + cinfo.Name + ".resources";
                // A missing satellite assembly, a null searchType or a duplicate key ends loading
                // silently here.
                try
                {
                    stream = searchType.Assembly.GetSatelliteAssembly(cinfo).GetManifestResourceStream(name);
                    if (stream != null)
                    {
                        reader = new ResourceReader(stream);
                        IDictionaryEnumerator locatedResourcesEnumerator = reader.GetEnumerator();

                        labelsList = new Dictionary<string, string>();
                        while (locatedResourcesEnumerator.MoveNext())
                        {
                            labelsList.Add(locatedResourcesEnumerator.Key.ToString(), locatedResourcesEnumerator.Value.ToString());
                        }
                    }
                }
                catch
                {
                    return;
                }
            }
            finally
            {
                // Runs on the early return too, so the stream and reader are closed on every path.
                if (stream != null)
                {
                    stream.Close();
                }
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        private string GetSelectedLanguage()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code;
        }

        public CultureInfo GetSelectedCultureInfo()
        {
            return CultureInfo.GetCultureInfo(GetSelectedLanguage());
        }

        /// <summary>
        /// Gets label's localization value by its name
        /// </summary>
        /// <param name="controlName">Control's name</param>
        /// <returns>String representation of control localizer</returns>
        public string GetLabelByControlName(string controlName)
        {
            // Reading LabelsList may trigger loading. Null is returned both when nothing loaded
            // and when the name is absent.
            if (LabelsList != null && LabelsList.ContainsKey(controlName))
            {
                return LabelsList[controlName];
            }
            return null;
        }

        public string ReportFullName
        {
            get { return reportFullName; }
            set
            {
                labelsList = null;
                reportFullName = value;
                // Loads immediately rather than waiting for the next LabelsList read.
                GetReportLocatedXML();
            }
        }
        public Dictionary<string, string> LabelsList
        {
            get
            {
                if (labelsList == null)
                {
                    GetReportLocatedXML();
                }
                return labelsList;
            }
        }

    }
}
