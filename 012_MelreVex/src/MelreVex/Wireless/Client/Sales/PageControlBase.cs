/*
 * Empty base class for sales pages over LocalizationUserControlBase.
 */
using System.Windows.Forms;
using ValnoLia.Localization;

namespace MelreVex.Wireless.Client.Sales
{
    internal class PageControlBase : LocalizationUserControlBase
    {
    }
}
