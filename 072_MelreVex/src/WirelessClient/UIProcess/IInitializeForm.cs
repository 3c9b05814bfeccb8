/*
 * Gives a form its starting data as an untyped object array.
 */
namespace WirelessClient.UIProcess
{
    public interface IInitializeForm
    {
        void SetData(object[] objs);
    }
}
