using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract reading and saving business entities through service messages.
    /// </summary>
    [ServiceContract()]
    [ServiceKnownType("EntityTypes", typeof(ServiceMessage))]
    public interface IBusiniessEntityService
    {
        /// <summary>
        /// Answers each named query of the message with the items that match it.
        /// </summary>
        [OperationContract()]
        ServiceMessage GetItems(ServiceMessage inputQuery);

        /// <summary>
        /// Saves the objects the message carries and answers with the outcome.
        /// </summary>
        [OperationContract()]
        ServiceMessage Save(ServiceMessage inputQuery);

        /// <summary>
        /// The languages in use, as the server lists them.
        /// </summary>
        [OperationContract()]
        string GetUsedLanguages();
    }
}
