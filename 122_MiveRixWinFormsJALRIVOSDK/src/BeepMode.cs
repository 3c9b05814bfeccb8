/*
 * Beep kinds 0 to 3; the two BEEP_ names alias good-read and error.
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum BeepMode
    {
	    BM_SINGLE_BEEP			= 0,
	    BM_DOUBLE_BEEP			= 1,
	    BM_GOOD_READ_BEEP		= 2,
	    BM_ERROR_BEEP			= 3,
	    BEEP_GOOD_DECODE		= BM_GOOD_READ_BEEP,
	    BEEP_ERROR_DECODE		= BM_ERROR_BEEP
    }
}
