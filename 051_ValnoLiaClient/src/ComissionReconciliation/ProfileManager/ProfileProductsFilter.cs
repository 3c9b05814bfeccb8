/*
 * Holds no state or behaviour; the class has only an empty constructor.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace ValnoLia.Client.ComissionReconciliation.ProfileManager
{
   internal class ProfileProductsFilter
    {
        public ProfileProductsFilter()
        {

        }
    }
}
