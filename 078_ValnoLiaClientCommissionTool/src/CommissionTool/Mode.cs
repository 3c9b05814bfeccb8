/*
 * Enumerations for the dialog's commission-or-rebate layout and its SET/SUB/ADD combo choices.
 */
namespace ValnoLia.Client.CommissionTool.CommissionTool
{
	public enum Mode
	{
		Commission,
		Rebate
	}
    public enum TypeIncrement
    {
        SET,
        SUB,
        ADD
    }
}
