/*
 * Chooses secondary (0) or primary (1) illumination.
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum IlluminationType
    {
	    IC_SECONDARY			= 0,
	    IC_PRIMARY			    = 1
    }
}
