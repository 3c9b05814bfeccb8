/*
 * Defines a page contract that only needs cleanup, and a controller contract that initializes with
 * a context, then activates, deactivates, processes and cleans up pages.
 */
namespace MelreVex.Wireless.Client.Sales
{
    internal interface IPageControl
    {
        void Cleanup();
    }

    internal interface IPageController
    {
        void Activate(IPageControl page);
        void Deactivate(IPageControl page);
        void Initialize(Context context);
        void ProcessPage();
        void Cleanup(IPageControl page);
    }
}
