/*
 * Loads lookup data for the phone chooser and caches it in fields. Carriers come from the service
 * plan manager, body styles from a transport query, and product features from a features manager.
 * A null cache triggers a load on the next call. The business address book is filled
 * asynchronously: onStartSearch sends a request, and onResponse checks it with TryResponse, merges
 * the returned XML into dataset and raises OnManufacturerFinishedEvent. Reset drops all caches,
 * replaces dataset and reloads eagerly, so readers of the address book should wait for that event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace ValnoLia.Client.PhoneChooser
{
    internal class DataProvider
    {
        /// <summary>
        /// Get the carrier dataset
        /// </summary>
        internal Carrier[] Carriers()
        {
            // If GetCarriers returns null, the cache stays empty and the next call asks again.
            if (_carriers == null)
            {
                _carriers = ServicePlanManager.Instance.GetCarriers();
            }

            return _carriers;
        }

        /// <summary>
        /// Get the body styles dataset
        /// </summary>
        internal Business.Entities.Product.BodyStyle[] BodyStyles()
        {
            if (_bodyStyles == null)
            {
                // The query is keyed "BodyStyles" with an empty BodyStyle as its template. The
                // reply is read back under the same key and merged into a typed collection before
                // being copied into an array.
                ServiceMessage msg = new ServiceMessage();
                msg.AddQuery("BodyStyles", new Business.Entities.Product.BodyStyle());
                msg = TransportFacade.GetItems(msg, null);

                BusinessBase.FLCollection bodysCollection = new BusinessBase.FLCollection(typeof(Business.Entities.Product.BodyStyle));
                bodysCollection.Merge((BusinessBase.FLCollection)msg.GetValue("BodyStyles"));
                
                List<Business.Entities.Product.BodyStyle> bodyStyleList = new List<Business.Entities.Product.BodyStyle>();
                foreach (Business.Entities.Product.BodyStyle bodyStyle in bodysCollection)
                {
                    bodyStyleList.Add(bodyStyle);
                }
                _bodyStyles = bodyStyleList.ToArray();
            }

            return _bodyStyles;
        }

        #region Members
        Carrier[] _carriers;
        Business.Entities.Product.BodyStyle[] _bodyStyles;
        ValnoLia.Modules.Contract.ProductFeatures.ProductFeaturesSchema schema;
        #endregion

        #region External Dataset
        internal event EventHandler OnManufacturerFinishedEvent;

        /// <summary>
        /// Search correspondin data
        /// </summary>
        private void onStartSearch()
        {
            // The two RETURN_TABLE parameters name the tables expected in the reply. The reply
            // arrives later through the onResponse callback, not as a return value.
            wscommon.RequestMessage request = new wscommon.RequestMessage("sp_execute", "spBABSearch");

            request.addParameter("p_SearchBy", "2");
            request.addParameter("p_SearchText", "*");
            request.addParameter("p_BusinessType", "2");
            request.addParameter("p_ShowActiveOnly", "Y");
            request.addParameter("RETURN_TABLE", "BusinessAddressBook");
            request.addParameter("RETURN_TABLE", "BusinessesAndTypes");

            WirelessClient.ApplicationClient.Instance.cltCommunicationManager.Request(new onResponseFunctionPointer(onResponse), request.ToString());
        }

        /// <summary>
        /// Call back function for searching.
        /// </summary>
        private void onResponse(string response)
        {
            // An ignore code of 0 means only status 0 counts as success. A failed response leaves
            // the table untouched and raises no event.
            if (TryResponse(response, 0))
            {
                try
                {
                    wscommon.ResponseMessage msg = wscommon.ResponseMessage.RestoreObject(response);

                    // The table is cleared before the merge so rows from an earlier search do not
                    // remain.
                    dataset.BusinessAddressBook.Clear();
                    using (DataSet newDataSet = new DataSet())
                    {
                        newDataSet.ReadXml(new StringReader(msg.Data));
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(dataset, newDataSet);
                    }

                    // notify others
                    if (OnManufacturerFinishedEvent != null)
                        OnManufacturerFinishedEvent(null, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    // A parse or merge failure is logged, and the finished event is not raised.
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        /// <summary>
        /// Check if the response has succeeded.
        /// </summary>
        bool TryResponse(string response, int ignoreErrorCode)
        {
            // The two connection-loss strings return false before any parsing. Otherwise status 0
            // is success, and so is a nonzero status equal to ignoreErrorCode: with code 5, status
            // 5 gives true and status 3 gives false. A reply that cannot be parsed is logged and
            // gives false.
            if (response.Equals("SILENT_CONNECTION_LOST"))
            {
                return false;
            }
            else if (response.Equals("CONNECTION_LOST"))
            {
                return false;
            }
            else
            {
                try
                {
                    wscommon.ResponseMessage Res = wscommon.ResponseMessage.RestoreObject(response);

                    if (Res.Status == 0 || ((Res.Status == ignoreErrorCode) && (ignoreErrorCode != 0)))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                    return false;
                }
            }
        }
        #endregion
        #region Products dataset

        internal ValnoLia.Modules.Contract.ProductFeatures.ProductFeaturesSchema ProductFeatures
        {
            get
            {
                // Loaded on first read and then cached until Reset sets it back to null.
                if (schema == null)
                    schema = new ValnoLia.Client.Modules.ProductFeatures.ProductFeaturesManager().LoadFeatures();

                return schema;
            }
        }

        #endregion

        /// <summary>
        /// Reset replaces this object, so code holding the old reference keeps the old data.
        /// </summary>
        internal WW.Common.Data.WirelessDataSet dataset = new WW.Common.Data.WirelessDataSet();

        /// <summary>
        /// The caches are nulled first so the Carriers and BodyStyles calls below reload them
        /// instead of returning old arrays.
        /// </summary>
        internal void Reset()
        {
            _carriers = null;
            _bodyStyles = null;
            dataset = new WW.Common.Data.WirelessDataSet();
            schema = null;

            // Any load failure is logged and not thrown, which can leave the caches null so they reload on the
            // next call.
            try
            {
                if (dataset.BusinessAddressBook.Rows.Count == 0)
                {
                    // The search is asynchronous, so Reset returns before the address book is
                    // filled.
                    onStartSearch();
                }

                Carriers();
                BodyStyles();

                // Loads the schema directly rather than through ProductFeatures, because the field
                // was just cleared.
                schema = new ValnoLia.Client.Modules.ProductFeatures.ProductFeaturesManager().LoadFeatures();
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }
    }
}
