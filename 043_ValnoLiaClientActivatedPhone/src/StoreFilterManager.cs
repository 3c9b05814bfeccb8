/*
 * Fills a store list view from the activated-phone wireless service. StartFilterLocation converts
 * the store filter to its XML schema, sends it to the service's FilterStore operation, and assigns
 * any non-null result to the view's StoresList. The client comes either from the current wireless
 * domain's session or from the caller.
 */
using System;
using DaldeNo.Api;
using ValnoLia.Contract.ActivatedPhone;
using MelreVex.Wireless.Client;


namespace ValnoLia.Client.ActivatedPhone
{
	public class StoreFilterManager
	{
		private readonly WirelessSvcClient<IActivatedPhoneService> _activatedPhoneService;
		private IStoreFilter _storeFilter;

		public StoreFilterManager(IStoreFilter storeFilter)
		{
			_storeFilter = storeFilter;
			// Throws if the session manager has no client registered for the activated-phone
			// service.
			_activatedPhoneService = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IActivatedPhoneService>();
			if (_activatedPhoneService == null) throw new NotImplementedException("Can't find any realization of the activated phone service");
		}

		public StoreFilterManager(IStoreFilter storeFilter, WirelessSvcClient<IActivatedPhoneService> activatedPhoneService)
		{
			_storeFilter = storeFilter;
			_activatedPhoneService = activatedPhoneService;
			if (_activatedPhoneService == null) throw new ArgumentNullException("No activated phone service");
		}


		public void StartFilterLocation(StoreFilter filter)
		{
			// A null filter returns quietly and leaves the current store list as it is.
			if (filter == null || _activatedPhoneService == null) { return; }
			var filterSchema = filter.Convert2XmlSchema();
			try
			{
				var result = _activatedPhoneService.ServiceOperation(o => o.FilterStore(filterSchema));
				// When the service returns null, StoresList keeps its earlier value.
				if (result != null)
				{
					_storeFilter.StoresList = result;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			
		}
		
	}
}
