/*
 * Read-only contract pairing an integer ID with a Name string.
 */
namespace WirelessClient.Data
{
    public interface IMappedValue
    {
        int ID { get; }
        string Name { get; }
    }
}
