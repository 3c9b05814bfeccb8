/*
 * Picks the pole display implementation from the registered model name and creates either serial
 * one with its timer running; an unknown model, or any exception during this lookup, yields the
 * do-nothing PoleDisplayEmpty.
 */
using wireless.configuration;
using ValnoLia.Client.PoleDisplay;
using wireless.configuration.uip;
using Terminal = wireless.configuration.uip.Terminal;

namespace ValnoLia.Client.PoleDisplay
{
	public class PoleDisplayDirector
	{
		public static IPoleDisplay InitPoleDisplay()
		{
            try
            {
                switch (Terminal.RegisteredPOSEquipments.Create()._PoleDisplayModel)
                {
                    case "Partner CD7220":
                        return new PoleDisplay(true);
                    case "BIXOLON/Samsung BCD-1000":
                        return new BixolonPoleDisplay(true);
                    default:
                        return new PoleDisplayEmpty();
                }
            }
            catch
            {
                return new PoleDisplayEmpty();
            }
		}
	}
}
