namespace Quavonix.Infrastructure.Logging.Interface
{
    /// <summary>
    /// The WAS services' log: a message with the values that go with it (an object whose
    /// properties are written out). Services get it from the SimpleInjector container.
    /// </summary>
    public interface ILog
    {
        void LogInfo(string message, object data);
    }
}
