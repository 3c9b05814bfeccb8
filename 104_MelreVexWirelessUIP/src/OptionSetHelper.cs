/*
 * Maps radio buttons to integer option values so a group can be set from, and read back as, one
 * number; the buttons are keys of a Hashtable filled through SetOptionToValue.
 */
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;


namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Summary description for OptionSetHelper.
	/// </summary>
    public class OptionSetHelper:Component
	{
        private Hashtable _storage;
        public OptionSetHelper()
        {
            _storage = new Hashtable();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _storage.Clear();
            }

            base.Dispose(disposing);
        }

        public void SetOptionToValue(RadioButton checkBox, object value)
        {
            // Hashtable.Add throws on a button registered twice; values should be boxed ints,
            // since the lookups unbox them with an int cast.
            _storage.Add(checkBox, value);
        }

        public void SetData(int value)
        {
            RadioButton checkBox = GetAssignedCheckBox(value);
            if (checkBox == null) return;
            checkBox.Checked = true;
          
        }

        public int GetCurrentData()
        {
            foreach (DictionaryEntry item in _storage)
            {
                if (((RadioButton)item.Key).Checked)
                {
                    return (int)item.Value;
                }
            }

            // A checked button mapped to 0 also returns zero, so callers cannot tell that case
            // from no checked button.
            return 0;
        }

        private RadioButton GetAssignedCheckBox(int value)
        {
            foreach (DictionaryEntry item in _storage)
            {
                // If several buttons share a value, Hashtable enumeration order decides which one
                // is returned.
                if ((int)item.Value == value)
                {
                    return (RadioButton)item.Key;
                }
            }

            return null;
        }
	}
}
