/*
 * Builds short count texts such as "No X", "1 X" or "N Xs" from either an Infragistics grid or
 * plain integers. The grid overload discounts one visible row and appends how many rows are
 * hidden. The limited overload adds the total when only part of it is counted.
 */
using System;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    internal class RecordsCounterHelper
    {        
        public static string GetFormattedString(UltraGrid grid, string SingularRecordName, string PluralRecordName)
        {
            int rows = grid.Rows.VisibleRowCount - 1; //because first row is always AddNewRow
            string result = String.Empty;

            // Zero uses the plural name after "No", for example "No items".
            if (rows == 0)
            {
                result = String.Format("No {0}", PluralRecordName);
            }
            else if (rows == 1)
            {
                result = String.Format("{0} {1}", rows.ToString(), SingularRecordName);
            }
            else
            {
                result = String.Format("{0} {1}", rows.ToString(), PluralRecordName);
            }

            // Hidden rows are Count minus (VisibleRowCount minus 1); with Count 10 and
            // VisibleRowCount 8 the text is "7 items (3 are hidden)", and "is" is used only when
            // exactly one row is hidden.
            if ((grid.Rows.VisibleRowCount - 1) != grid.Rows.Count)
            {
                int HiddenRows = grid.Rows.Count - grid.Rows.VisibleRowCount + 1;
                result += String.Format(" ({0} {1} hidden)", HiddenRows, (HiddenRows > 1) ? ("are") : ("is"));
            }

            return result;
        }

        /// <summary>
        /// Same wording as the grid overload, but from a caller-supplied count with no hidden-row
        /// suffix.
        /// </summary>
        public static string GetFormattedString(int Counter, string SingularRecordName, string PluralRecordName)
        {
            if (Counter == 0)
            {
                return String.Format("No {0}", PluralRecordName);
            }
            else if (Counter == 1)
            {
                return String.Format("{0} {1}", Counter.ToString(), SingularRecordName);
            }
            else
            {
                return String.Format("{0} {1}", Counter.ToString(), PluralRecordName);
            }
        }
        
        public static string GetFormattedStringLimited(int Counter, int Total, string SingularRecordName, string PluralRecordName)
        {
            // Zero is checked before Total, so a count of 0 reads "No X" whatever the total is.
            if (Counter == 0)
            {
                return String.Format("No {0}", PluralRecordName);
            }
            
            if (Counter == Total)
            {
                if (Counter == 1)
                {
                    return String.Format("{0} {1}", Counter.ToString(), SingularRecordName);
                }
                else
                {
                    return String.Format("{0} {1}", Counter.ToString(), PluralRecordName);
                }
            }
                        
            // A partial count always uses the plural name: Counter 5 of Total 20 gives "5 items
            // from total 20", and Counter 1 of Total 3 gives "1 items from total 3".
            return String.Format("{0} {1} from total {2}", Counter.ToString(), PluralRecordName, Total);
        }
    }
}
