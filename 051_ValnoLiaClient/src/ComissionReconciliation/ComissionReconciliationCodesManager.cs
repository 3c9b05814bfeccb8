/*
 * Connects a filter view to the commission reconciliation service. A search loads the returned
 * codes schema into the view's DataSource, and a save sends an edited schema back through the same
 * service client. The client comes from the current wireless domain's session manager or from the
 * caller. Construction throws when the client is null, so later calls can rely on it.
 */
using System;
using ValnoLia.Contract.ComissionReconciliation;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.ComissionReconciliation
{
    public class ComissionReconciliationCodesManager
    {
        private readonly IComissionReconciliationFilter _comissionReconciliationFilter;
        private DaldeNo.Api.WirelessSvcClient<IComissionReconciliationService> _comissionReconciliationService;

        /// <summary>
        /// Declared private and throwing, so instances come only from the constructors that take a
        /// filter.
        /// </summary>
        private ComissionReconciliationCodesManager()
        {
            throw new Exception("Don't use default CTOR!!!");
        }

        public ComissionReconciliationCodesManager(IComissionReconciliationFilter CRFilter)
        {
            _comissionReconciliationFilter = CRFilter;
            _comissionReconciliationService = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IComissionReconciliationService>();

           if (_comissionReconciliationService == null)
               throw new NotImplementedException("Can't find any realization of the comission reconciliation filter service");
        }

        public ComissionReconciliationCodesManager(IComissionReconciliationFilter CRFilter, DaldeNo.Api.WirelessSvcClient<IComissionReconciliationService> CRService)
        {
            _comissionReconciliationFilter = CRFilter;
            _comissionReconciliationService = CRService;

            if (_comissionReconciliationService == null)
                throw new NotImplementedException("Can't find any realization of the comission reconciliation filter service");
        }

        public void StartSearch(ComissionReconciliationCodesFilter filter)
        {
            if (filter == null || _comissionReconciliationService == null)
                return;

            // A ServicePlanId of -1 skips the service call and gives the view a new, empty schema.
            if (filter.ServicePlanId == -1)
                {
                    _comissionReconciliationFilter.DataSource = new ComissionReconciliationCodesSchema();
                    return;
                }

            var filterSchema = filter.ConvertToXMLSchema();
            // The filter is sent in its XML schema form. A null result raises an exception and
            // leaves the view's DataSource as it was.
            var resultSchema = _comissionReconciliationService.ServiceOperation(o => o.CodesGetInfo(filterSchema), null);
            
            if(resultSchema != null)
                 _comissionReconciliationFilter.DataSource = resultSchema;
            else
                throw new ArgumentNullException("Service returned empty(null) responce");

        }

        /// <summary>
        /// Returns whatever CodesModify gives back. The view's DataSource is not updated here.
        /// </summary>
        public ComissionReconciliationCodesSchema OnSave(ComissionReconciliationCodesSchema Data)
        {
            return _comissionReconciliationService.ServiceOperation(o => o.CodesModify(Data), null);
        }

    }

}
