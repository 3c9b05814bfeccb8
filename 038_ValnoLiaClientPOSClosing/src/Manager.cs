/*
 * Wraps the IOpenCloseRegister wireless service for opening, reopening, closing and editing a
 * register. Each method looks up a service client through the current wireless domain's session
 * manager and runs one operation via ServiceOperation. The three getters then rebuild the returned
 * document's Reconciles collection in its original order, and the closing getter also adjusts
 * times and reads a configuration flag. The save methods pass the document through as given and
 * return whatever the service returns.
 */
using System;
using System.Collections.Generic;
using DaldeNo.Api;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.POSClosing
{
    using Contract.POSClosing;

    /// <summary>
    /// Holds no state of its own; every method repeats the client lookup on each call.
    /// </summary>
    static class Manager
    {
        public static OpenRegisterDocument GetOpeningDocument(string posid, int locationid, string username)
        {
            var posInfo = new PosInfo(posid, locationid, username);

            var document =
            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IOpenCloseRegister>()
                .ServiceOperation(o => o.GetOpeningDocument(posInfo));

            // Copies the reconciles into an array of the same size, empties the collection and
            // adds each item back in the same order, so every item is re-inserted through the
            // collection's own Add; with zero reconciles the array is empty and the collection
            // stays empty.
            var arrTemp = Array.CreateInstance(typeof(ReconcileInfo), document.Reconciles.Count) as ReconcileInfo[];
            document.Reconciles.CopyTo(arrTemp, 0);
            document.Reconciles.Clear();
            foreach (var objTemp in arrTemp)
            {
                document.Reconciles.Add(objTemp);
            }
            return document;
        }

        public static List<String> SaveOpeningDocument(OpenRegisterDocument document)
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IOpenCloseRegister>()
                .ServiceOperation(o => o.SaveOpeningDocument(document));
        }

        public static string SaveReopeningDocument(OpenRegisterDocument document)
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IOpenCloseRegister>()
                .ServiceOperation(o => o.SaveReopeningDocument(document));
        }

        public static CloseRegisterDocument GetClosingDocument(string posid, int locationid, string username)
        {
            var wirelessClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IOpenCloseRegister>();

            var posInfo = new PosInfo(posid, locationid, username);

            // Unlike the opening getter, the client is held in a local before the call, but the
            // operation is the same single service call.
            var document = wirelessClient.ServiceOperation(o =>o.GetClosingDocument(posInfo) );

            var arrTemp = Array.CreateInstance(typeof(ReconcileInfo), document.Reconciles.Count) as ReconcileInfo[];
            document.Reconciles.CopyTo(arrTemp, 0);
            document.Reconciles.Clear();
            foreach (var objTemp in arrTemp)
            {
                document.Reconciles.Add(objTemp);
            }
            // The closing time is stamped from the local clock, while the opening time from the
            // service is converted to local time; ToLocalTime treats an Unspecified value as UTC
            // and returns a Local value unchanged.
            document.PosClosing.OperationTime = DateTime.Now;
            document.PosOpened.OperationTime = document.PosOpened.OperationTime.ToLocalTime();
            // The unboxing cast throws if the configuration value is null or not a bool.
            document.IsSetDefaultFloat = (bool)Config.GetConfigurationParameter("CashRegister.DefaultFloat");
            return document;
        }

        public static EditRegisterDocument GetClosedEditDocument(string batchId, string posName, int locationid)
        {
            var wirelessClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IOpenCloseRegister>();

            // This PosInfo overload takes the POS name, batch id and location rather than a user
            // name.
            var posInfo = new PosInfo(posName, batchId, locationid);

            var document = wirelessClient.ServiceOperation(o => o.GetClosedEditDocument(posInfo));

            // Same rebuild as above, with ReconcileEditInfo elements.
            var arrTemp = Array.CreateInstance(typeof(ReconcileEditInfo), document.Reconciles.Count) as ReconcileEditInfo[];
            document.Reconciles.CopyTo(arrTemp, 0);
            document.Reconciles.Clear();
            foreach (var objTemp in arrTemp)
            {
                document.Reconciles.Add(objTemp);
            }
            return document;
        }

        public static string SaveClosingDocument(CloseRegisterDocument document)
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IOpenCloseRegister>()
                .ServiceOperation(o => o.SaveClosingDocument(document));
        }

        public static string SaveEditClosedDocument(EditRegisterDocument document)
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IOpenCloseRegister>()
                .ServiceOperation(o => o.SaveEditClosedDocument(document));
        }
    }
}
