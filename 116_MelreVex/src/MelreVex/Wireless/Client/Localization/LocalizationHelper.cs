/*
 * Keeps a fixed list of two Language entries, picks the current one by name and applies its
 * culture to the calling thread, and rewrites simple numeric format strings into the current
 * culture's currency and percent layouts. Init must run before CurrentLanguage or any Localize
 * member is used, because _curlang starts null and those members read its CultureInfo. The
 * database language is chosen separately through SetDatabaseLanguage and stays null until a name
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;

namespace MelreVex.Wireless.Client.Localization
{
    public class LocalizationHelper
    {
        public const string DefaultLanguageCode = "en-US";
        /// <summary>
        /// Null until Init runs; every Localize member dereferences its CultureInfo.
        /// </summary>
        private Language _curlang = null;
		/// <summary>
		/// Changed only by SetDatabaseLanguage on a name match; an unknown name keeps the previous
		/// value.
		/// </summary>
		private Language _dblang = null;

        private readonly List<Language> _languages = new List<Language>();

		/// <summary>
		/// Indexed by NumberFormatInfo.CurrencyNegativePattern, so entry k must match .NET's
		/// pattern k (0 to 15); "$" marks where the currency symbol goes and "n" where the number
		/// goes.
		/// </summary>
		private string[] NegativePattern = new string[] {"($n)","-$n","$-n","$n-","(n$)","-n$","n-$","n$-","-n $","-$ n","n $-","$ n-","$ -n","n- $","($ n)","(n $)"};
        /// <summary>
        /// Indexed by CurrencyPositivePattern (0 to 3), with the same "$" and "n" markers.
        /// </summary>
        private string[] PositivePattern = new string[] {"$n","n$","$ n","n $"};
		/// <summary>
		/// Indexed by PercentNegativePattern (0 to 11); "%" marks the percent symbol and "n" the
		/// number.
		/// </summary>
		private string[] PercentNegativePattern = new string[] {"-n %","-n%","-%n","%-n","%n-","n-%","n%-","-% n","n %-","% n-","% -n","n- %"};
		/// <summary>
		/// Indexed by PercentPositivePattern (0 to 3).
		/// </summary>
		private string[] PercentPositivePattern = new string[] {"n %","n%","%n","% n"};

        internal LocalizationHelper()
        {
            LoadLanguages();
        }

        private void LoadLanguages()
        {
            // Position matters: Init falls back to index 0, so the default language must stay
            // first.
            _languages.Add(new Language(DefaultLanguageCode, "English", "#####", @"^\d{5}(-\d{4})?$","999-99-9999", "0##-##-####", "***-**-0000"));
            _languages.Add(new Language("fr-CA", "French", "?#? #?#", @"^[ABCEGHJKLMNPRSTVXY]{1}\d{1}[ABCEGHJKLMNPRSTVWXYZ]{1} *\d{1}[ABCEGHJKLMNPRSTVWXYZ]{1}\d{1}$", "999-999-999", "0##-###-###", "***-***-000"));
        }

        /// <summary>
        /// Matching is an exact, case-sensitive Equals on Name; a null, empty or unknown name
        /// selects entry 0. Only the calling thread's CurrentCulture and CurrentUICulture change.
        /// </summary>
        internal void Init(string cl)
        {
            if(!string.IsNullOrEmpty(cl))
            {
                _curlang = null;
                foreach (Language l in _languages)
                    if(l.Name.Equals(cl))
                    {
                        _curlang = l;
                        break;
                    }
                if (_curlang == null)
                    _curlang = _languages[0];   //DefaultLanguage
            }
            else
                _curlang = _languages[0];       //DefaultLanguage

            Thread.CurrentThread.CurrentCulture = _curlang.CultureInfo;
            Thread.CurrentThread.CurrentUICulture = _curlang.CultureInfo;
        }

        public Language CurrentLanguage
        {
            get { return _curlang; }
        }

		public Language DatabaseLanguage
        {
			get { return _dblang; }
        }

        public List<Language> Languages
        {
            get { return _languages; }
        }

        /// <summary>
        /// Linear search returning the first exact name match, or null when none matches.
        /// </summary>
        public Language FindByName(string lang)
        {
            foreach (Language l in _languages)
                if (l.Name.Equals(lang))
                    return l;
            return null;
        }

        public void SetDatabaseLanguage(string lang)
        {
			Language l = FindByName(lang);
			if (l != null) _dblang = l;
        }

        #region Localization Formats

        /// <summary>
        /// A leading "-" picks the negative layout. The currency symbol goes in first, then every
        /// "$" and "-" is stripped from the input and the rest replaces "n". Example: "-$0.00" with
        /// pattern index 8 ("-n $") and symbol "€" gives "-0.00 €". The decimal point is left as
        /// written.
        /// </summary>
        public string LocalizeCurFormat(string formatString)
        {
            NumberFormatInfo ni = _curlang.CultureInfo.NumberFormat;
            string fs = "";
            if (formatString.StartsWith("-"))        //negative
                fs = NegativePattern[ni.CurrencyNegativePattern];
            else
                fs = PositivePattern[ni.CurrencyPositivePattern];

            fs = fs.Replace("$", ni.CurrencySymbol);
            return fs.Replace("n", formatString.Replace("-", "").Replace("$", ""));
        }

        /// <summary>
        /// Rebuilt on each read from the positive layout of "$0.00".
        /// </summary>
        public string DefaultCurrencyString
        {
            get { return LocalizeCurFormat("$0.00"); }
        }

        /// <summary>
        /// Works like LocalizeCurFormat but also swaps "." for the culture's percent decimal
        /// separator. Example: "-0.5%" with pattern 0 ("-n %") and separator "," gives "-0,5 %".
        /// </summary>
        public string LocalizePercentFormat(string formatString)
        {
            NumberFormatInfo ni = _curlang.CultureInfo.NumberFormat;
			string fs = "";
			if (formatString.StartsWith("-"))        //negative
				fs = PercentNegativePattern[ni.PercentNegativePattern];
			else
				fs = PercentPositivePattern[ni.PercentPositivePattern];

			fs = fs.Replace("%", ni.PercentSymbol);
            return fs.Replace("n", formatString.Replace("-", "").Replace("%", "").Replace(".", ni.PercentDecimalSeparator));
        }

        /// <summary>
        /// Only swaps "." for the percent decimal separator; no layout is applied.
        /// </summary>
        public string LocalizeInputString(string formatString)
        {
            NumberFormatInfo ni = _curlang.CultureInfo.NumberFormat;
            return formatString.Replace(".", ni.PercentDecimalSeparator);
        }

        #endregion

        /// <summary>
        /// Gives year-month-day, a literal T, then 24-hour time, with no fraction or offset.
        /// </summary>
        public string FormatDateTime4SQL(DateTime dt)
        {
            return dt.ToString("yyyy-MM-ddTHH:mm:ss");
        }
    }
}
