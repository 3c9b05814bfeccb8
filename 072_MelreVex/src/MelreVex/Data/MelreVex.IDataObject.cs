/*
 * Data object contract: BeginUpdate and EndUpdate calls, a boolean Merge from any object, and
 * StateChanged events.
 */
namespace MelreVex.Data
{

    public delegate void StateChangedHandler(object source, StateChangedEventArgs e);

    public interface IDataObject
    {
        event StateChangedHandler StateChanged;
        void BeginUpdate();
        void EndUpdate();
        bool Merge(object source);
    }

}
