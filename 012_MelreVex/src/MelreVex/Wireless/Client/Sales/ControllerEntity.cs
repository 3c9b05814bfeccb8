/*
 * Pairs a page control with the controller that drives it. Controller stores these pairs by
 * POSPages.
 */
namespace MelreVex.Wireless.Client.Sales
{
    internal class ControllerEntity
    {
        #region Constructors

        internal ControllerEntity(IPageControl page, IPageController controller)
        {
            Page = page;
            Controller = controller;
        }

        #endregion

        #region Properties

        internal IPageControl Page { get; set; }
        internal IPageController Controller { get; set; }

        #endregion
    }
}
