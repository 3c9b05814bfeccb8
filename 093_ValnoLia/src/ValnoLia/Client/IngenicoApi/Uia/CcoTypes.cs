
/*
 * Enum naming the four device kinds: line display, MSR, pin pad and SigCap.
 */
namespace ValnoLia.Client.IngenicoApi.Uia
{
	public enum CcoTypes
	{
		CcoTypeLineDisplay,
		CcoTypeMsr,
		CcoTypePinPad,
		CcoTypeSigCap
	}
}
