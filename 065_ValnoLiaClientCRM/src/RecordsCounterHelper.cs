/*
 * Builds count captions such as "No <plural>", "1 <singular>" or "5 <plural>", and in the limited
 * form "5 <plural> from total 20" when only part of a total is shown.
 */
namespace ValnoLia.Client.CRM
{
    class RecordsCounterHelper
    {
        public static string GetFormattedString(int Counter, string SingularRecordName, string PluralRecordName)
        {
            if (Counter == 0)
                return string.Format("No {0}", PluralRecordName);
            else if (Counter == 1)
                return string.Format("{0} {1}", Counter.ToString(), SingularRecordName);
            else
                return string.Format("{0} {1}", Counter.ToString(), PluralRecordName);

        }

        /// <summary>
        /// The singular name is used only when Counter equals Total and both are 1. Counter 1 with
        /// Total 3 gives "1 &lt;plural&gt; from total 3".
        /// </summary>
        public static string GetFormattedStringLimited(int Counter, int Total, string SingularRecordName, string PluralRecordName)
        {
            if (Counter == 0)
                return string.Format("No {0}", PluralRecordName);
            else if (Counter == Total)
                if (Counter == 1)
                    return string.Format("{0} {1}", Counter.ToString(), SingularRecordName);
                else
                    return string.Format("{0} {1}", Counter.ToString(), PluralRecordName);
            else
                return string.Format("{0} {1} from total {2}", Counter.ToString(), PluralRecordName, Total);
        }
    }
}
