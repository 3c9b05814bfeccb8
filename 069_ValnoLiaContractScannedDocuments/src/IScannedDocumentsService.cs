using System.Collections.Generic;
using System.ServiceModel;

namespace ValnoLia.Contract.ScannedDocuments
{
    /// <summary>
    /// This interface is the wire contract that clients compile their proxies against. WCF matches
    /// messages by contract and operation names, so renaming an operation or changing its
    /// parameters breaks existing clients until they regenerate their proxies. Adding a new
    /// operation leaves existing ones working. Every public member needs [OperationContract] to be
    /// exposed, so a member added without it is silently left out. Any type used as a parameter or
    /// return value must be serializable by WCF.
    /// </summary>
    [ServiceContract]
    public interface IScannedDocumentsService
    {
        /// <summary>
        /// Allows the modification of a title
        /// </summary>
        /// <param name="id">
        /// Provide the id of title that to be modified.
        /// Provide the id as "-1" to add a new title
        /// </param>
        /// <param name="name">
        /// Name of the title
        /// </param>
        /// <returns>
        /// Returns ID of the modified title
        /// </returns>
        [OperationContract]
        int ModifyTitle(int id, string name);

        /// <summary>
        /// Deletes the title whose id is provided
        /// </summary>
        /// <param name="id">
        /// ID of the title that has to be deleted.
        /// </param>
        [OperationContract]
        void DeleteTitle(int id);

        /// <summary>
        /// Returns the titles
        /// </summary>
        /// <returns>
        /// An array of all the titles with the items:
        /// Key is the ID of the title
        /// Value is the Name of the title
        /// </returns>
        [OperationContract]
        KeyValuePair<int, string>[] GetTitles();

        /// <summary>
        /// Allows modification of the basic file data
        /// </summary>
        /// <param name="filesData">
        /// Contains the details of the file meta data that has to be modified.
        /// </param>
        /// <returns>
        /// ID of the modified FileMetaDataSchema object is returned
        /// </returns>
        [OperationContract]
        int ModifyFileData(FileMetaDataSchema filesData);

        /// <summary>
        /// Deletes file data.
        /// </summary>
        /// <param name="ids">IDs of the file data that has to be deleted</param>
        [OperationContract]
        void DeleteFileData(int[] ids);

        /// <summary>
        /// Get the File Data for a customer
        /// </summary>
        /// <param name="customerID">
        /// ID of the customer.
        /// </param>
        [OperationContract]
        FileMetaDataSchema GetFileData(int customerID);
        
    }
}
