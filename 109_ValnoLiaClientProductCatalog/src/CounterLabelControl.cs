/*
 * Shows a count in a docked label as "No records", "1 record" or "5 records", using nouns that
 * SetupCounter can replace. Only the Count setter writes the label, so SetupCounter must run
 * before Count is assigned for the new nouns to appear.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Client.ProductCatalog
{
    [System.Drawing.ToolboxBitmapAttribute(typeof(Infragistics.Win.Misc.UltraLabel))]
    public partial class CounterLabelControl : UserControl
    {
        private int counter = 0;
        private string singularRecordName = "record";
        private string pluralRecordName = "records";

        public CounterLabelControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the nouns; the label keeps its old text until Count is next assigned.
        /// </summary>
        public void SetupCounter(string SingularRecordName, string PluralRecordName )
        {
            singularRecordName = SingularRecordName;
            pluralRecordName = PluralRecordName;
        }

        [System.ComponentModel.Category("Wireless")]
        [System.ComponentModel.Description("Counter value"),System.ComponentModel.DefaultValue(typeof(int), "0")]
        public int Count
        {
            get
            {
                return counter;
            }
            set
            {
                // Every assignment, even of the same value, makes the label visible and rebuilds
                // its text.
                counter = value;
                this.labelCaption.Visible = true;
                this.labelCaption.Text = GetFormattedString(counter, singularRecordName, pluralRecordName);
            }
        }


        /// <summary>
        /// Zero gives "No" plus the plural, one gives the singular, and any other value, negatives
        /// included, gives the plural: -2 with "record"/"records" yields "-2 records".
        /// </summary>
        public static string GetFormattedString(int Counter, string SingularRecordName, string PluralRecordName)
        {
            if (Counter == 0)
            {
                return string.Format("No {0}", PluralRecordName);
            }
            else if (Counter == 1)
            {
                return string.Format("{0} {1}", Counter.ToString(), SingularRecordName);
            }
            else
            {
                return string.Format("{0} {1}", Counter.ToString(), PluralRecordName);
            }
        }
    }
}
