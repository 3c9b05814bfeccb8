using DaldeNo.Api;
using MelreVex.Wireless.Client;
using ValnoLia.Contract.PlanOptionCodes;

namespace ValnoLia.Client.PlanOptionCodes
{
  /// <summary>
  /// Reads and saves the codes of a plan option through the plan option codes service of the
  /// session.
  /// </summary>
  internal static class Manager
  {
    private static WirelessSvcClient<IPlanOptionCodes> service;
    private static readonly object so_lock = new object();

    private static WirelessSvcClient<IPlanOptionCodes> Service
    {
      get
      {
        if (null == service)
        {
          lock (so_lock)
          {
            if (null == service)
              service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IPlanOptionCodes>();
          }
        }
        return service;
      }
    }

    /// <summary>
    /// The code list of the plan option as the service holds it.
    /// </summary>
    public static PlanOptionCodeListDocument ReadList(int planoptionid)
    {
      return Service.ServiceOperation(o => o.Load(planoptionid));
    }

    /// <summary>
    /// Saves the whole list; the service's answer replaces the caller's document.
    /// </summary>
    public static PlanOptionCodeListDocument SaveList(PlanOptionCodeListDocument document)
    {
      return Service.ServiceOperation(o => o.Save(document));
    }
  }
}
