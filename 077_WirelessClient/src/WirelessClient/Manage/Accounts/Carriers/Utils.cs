/*
 * Static helpers for the carrier classes that read values out of web pages and check input values.
 * GetRegexPatternValue returns the first case-insensitive regex match in a string.
 * CreateActivationWithFrame walks nested FRAME elements depth-first to find a named leaf frame and
 * runs that regex over its body HTML. FillFildYourNames writes each text input's name into its
 * value, and two small checks treat all-zero phone numbers and null, minimum or non-DateTime dates
 * as empty.
 */
using System;
using mshtml;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace WirelessClient.Manage.Accounts.Carriers
{
    sealed class Utils
    {
        /// <summary>
        /// Get regex value
        /// </summary>
        /// <param name="PatternExpression">Regex</param>
        /// <param name="Sourse">Value</param>
        /// <returns>Value</returns>
        public static string GetRegexPatternValue(string PatternExpression, string Sourse)
        {
            string returnAddressValue = String.Empty;

            // The pattern is built on every call, and a malformed pattern throws ArgumentException
            // to the caller.
            Regex filter = new Regex(PatternExpression, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            // When nothing matches, Value is the empty string, so String.Empty comes back; only
            // the first match is used, e.g. \d+ on "Apt 12B 7" gives "12".
            Match myMatch = filter.Match(Sourse);
            if (myMatch != null)
            {
                returnAddressValue = string.Format("{0}", myMatch.Value);
            }

            return returnAddressValue;
        }

        /// <summary>
        /// Pass returnString empty: any non-empty value it still holds after a frame is examined is
        /// returned at once. A leaf frame whose name matches has the regex applied to its body
        /// innerHTML; a frame holding its own frames is searched recursively.
        /// </summary>
        public static string CreateActivationWithFrame(IHTMLDocument2 framedDocumentToFill, string frameName, string regExpression, string returnString)
        {
            try
            {
                foreach (IHTMLElement objElement in (IHTMLElementCollection)framedDocumentToFill.all.tags("FRAME"))
                {
                    IHTMLDocument2 nestedFramedDoc = (IHTMLDocument2)((DispHTMLFrameElement)objElement).contentWindow.document;
                    // The nested frame count decides the branch: zero means a leaf frame, more
                    // than zero means recursion.
                    int numberOfNestedFrames = nestedFramedDoc.frames.length;

                    if (numberOfNestedFrames == 0 && objElement is IHTMLFrameElement)
                    {
                        if (((DispHTMLFrameElement)objElement).name == frameName)
                        {
                            returnString = GetRegexPatternValue(regExpression, ((DispHTMLFrameElement)objElement).contentWindow.document.body.innerHTML.ToString()).Trim();
                            if (returnString != String.Empty)
                            {
                                return returnString;
                            }
                        }
                    }
                    else if (numberOfNestedFrames > 0)
                    {
                        // A non-empty nested result is returned below; otherwise the search goes on
                        // with the frames after the nested frameset.
                        returnString = CreateActivationWithFrame(nestedFramedDoc, frameName, regExpression, returnString);
                    }
                    else
                    {
                        // This exception is caught below, so the whole search ends with an empty
                        // result.
                        throw new Exception("Encountered with a frameset, which does not contain nor another frameset nor a frame!");
                    }

                    if (returnString.Trim() != string.Empty)
                    {
                        return returnString;
                    }
                }

                return String.Empty;
            }
            catch (Exception exp)
            {
                // Any failure, including COM cast errors while walking frames, is logged and shown
                // in a message box, and the caller gets String.Empty instead of an exception.
                ApplicationClient.WriteExceptionToLog(exp);
                MessageBox.Show(exp.Message);
                return String.Empty;
            }
        }

        /// <summary>
        /// Fill text fields with their own names
        /// </summary>
        /// <param name="document"></param>
        public static void FillFildYourNames(IHTMLDocument2 document)
        {
            // Only input elements of type text are changed; each gets its own name attribute as
            // value.
            foreach (IHTMLElement objElement in (IHTMLElementCollection)document.all.tags("input"))
            {
                if (objElement is IHTMLInputElement)
                    if (((IHTMLInputElement)objElement).type == "text")
                        ((IHTMLInputElement)objElement).value = ((IHTMLInputElement)objElement).name;
            }
        }


        public static bool IsPhoneNumberEmpty(string phoneNumber)
        {
            // Zeros become spaces before trimming, so "0000000000" and "" are empty, but "(000)
            // 000" is not because the parentheses remain; a null argument throws
            // NullReferenceException.
            if (phoneNumber.Replace('0',' ').Trim().Length == 0)
            {
                return true;
            }

            return false;
        }

        public static bool IsDateEmpty(Object date)
        {
            if (date == null)
            {
                return true;
            }

            // The unboxing cast throws InvalidCastException for anything but a boxed DateTime,
            // such as DBNull, so those values count as empty too.
            try
            {
                if ((DateTime)date == DateTime.MinValue)
                {
                    return true;
                }
            }
            catch(InvalidCastException)
            {
                return true;
            }

            return false;
        }
    }
}
