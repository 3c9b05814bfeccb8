/*
 * Keeps one CControlAdapter per registered control, keyed by the control's hash code. Registering
 * the same control again is ignored, so its first limits stay in force.
 */
using System.Collections;
using System.Windows.Forms;

namespace WirelessClient
{
	/// <summary>
	/// Summary description for CValidator.
	/// </summary>
    public class CValidator
    {
        private System.Collections.Hashtable m_Controls = new Hashtable();

        public CValidator()
        {
        }
        public void RegisterControl(object control, bool allowNegative, int max, short accuracy)
        {
            if (!m_Controls.ContainsKey(control.GetHashCode()))
            {
                m_Controls.Add(control.GetHashCode(),
                               new CControlAdapter(control, allowNegative, max, accuracy));    
            }
            
        }

    }
}
