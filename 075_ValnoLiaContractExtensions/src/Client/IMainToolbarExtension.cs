/*
 * Declares one hook that gives a yes or no answer for each toolbar tool name.
 */
namespace ValnoLia.Contract.Extensions.Client
{
    public interface IMainToolbarExtension
    {
        bool IsFilteredOut(string tool);
    }
}
