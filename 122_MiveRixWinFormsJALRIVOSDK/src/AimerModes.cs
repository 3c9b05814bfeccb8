/*
 * Three aimer modes numbered 0 to 2, always off through always on.
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum AimerModes    
    {
 	    AM_ALWAYS_OFF			=   0,
	    AM_ILLUM_AND_AIM		=   1,
	    AM_ALWAYS_ON			=   2,
    }
}
