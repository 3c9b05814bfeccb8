/*
 * Connects a phone-search view to the activated-phone wireless service. StartSearch converts the
 * filter to its XML schema, sends it to the service's Search operation, and stores any non-null
 * result in the view's DataSource. Modify sends an edited result table back through the same
 * client. Both constructors make sure a service client is present before any call.
 */
using System;
using DaldeNo.Api;
using ValnoLia.Contract.ActivatedPhone;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.ActivatedPhone
{
	public class ActivatedPhoneFilterManager
	{
		private readonly WirelessSvcClient<IActivatedPhoneService> _activatedPhoneService;
		private IActivatedPhoneFilter _activatedPhoneFilter;

		/// <summary>
		/// Gets the client from the current wireless domain's session manager, so that domain must
		/// be set up before this constructor runs.
		/// </summary>
		public ActivatedPhoneFilterManager(IActivatedPhoneFilter activatedPhoneFilter)
		{
			_activatedPhoneFilter = activatedPhoneFilter;
			_activatedPhoneService = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IActivatedPhoneService>();
			if (_activatedPhoneService == null) throw new NotImplementedException("Can't find any realization of the activated phone service");
		}

		/// <summary>
		/// Uses the given client instead of the session lookup; the filter argument is stored
		/// without a null check.
		/// </summary>
		public ActivatedPhoneFilterManager(IActivatedPhoneFilter activatedPhoneFilter, WirelessSvcClient<IActivatedPhoneService> activatedPhoneService)
		{
			_activatedPhoneFilter = activatedPhoneFilter;
			_activatedPhoneService = activatedPhoneService;
			if(_activatedPhoneService == null) throw new ArgumentNullException("No activated phone service");
		}

		public void StartSearch(ActivatedPhoneFilter filter)
		{
			if (filter == null || _activatedPhoneService == null) { return;}
			var filterSchema = filter.Convert2XmlSchema();
			try
			{
				var result = _activatedPhoneService.ServiceOperation(o => o.Search(filterSchema));
				// A null result leaves the previous DataSource in place instead of clearing it.
				if (result != null)
				{
					_activatedPhoneFilter.DataSource = result;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void Modify(ActivatedPhoneResultSchema.ActivatedPhoneResultTableDataTable table)
		{
			// A null or zero-row table returns before any service call, so an empty edit sends
			// nothing.
			if(table == null || table.Rows.Count == 0) return;
			if (_activatedPhoneService == null) throw new NullReferenceException("Requested service not found");
			_activatedPhoneService.ServiceOperation(o => o.Modify(table));
		}
	}
}
