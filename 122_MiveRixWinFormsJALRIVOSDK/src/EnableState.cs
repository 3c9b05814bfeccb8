/*
 * Off and on as the plain integers 0 and 1.
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum EnableState
    {
     	ES_OFF				= 0,
	    ES_ON				= 1,
    }
}
