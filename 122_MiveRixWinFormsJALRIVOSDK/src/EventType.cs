/*
 * Event kinds numbered 0 to 5, from barcode through trigger.
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum EventType
    {
	    ET_BARCODE			        =   0,
	    ET_IMAGE			        =   1,
	    ET_TEXT_MSG			        =   2,
	    ET_IQ_BARCODE		        =   3,
	    ET_IQ_IMAGE			        =   4,
	    ET_TRIGGER			        =   5
    }
}
