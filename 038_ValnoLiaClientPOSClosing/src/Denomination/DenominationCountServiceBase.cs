/*
 * Gives denomination count services typed access to the host screen and its collection; Screen is
 * null when the owner control is another type.
 */
namespace ValnoLia.Client.POSClosing.Denomination
{
    using ValnoLia.Contract.POSClosing;

    internal class DenominationCountServiceBase : ServiceBase
    {
        public DenominationCountScreen Screen
        {
            get { return this.OwnerControl as DenominationCountScreen; }
        }

        public DenominationCollection Document
        {
            get { return Screen.Document; }
        }
    }
}
