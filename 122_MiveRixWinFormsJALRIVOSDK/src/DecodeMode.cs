/*
 * Four decode modes numbered 0 to 3, with standard first.
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum DecodeMode
    {
 	    DM_STANDARD			    =	0,
	    DM_QUICK_OMNI			=	1,
	    DM_NONOMNI_ALD			=	2,
	    DM_OMNI_LINEAR			=	3,
    }
}
