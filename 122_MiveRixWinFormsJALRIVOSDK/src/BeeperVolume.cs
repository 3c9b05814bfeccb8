/*
 * Beeper volume levels in rising order, from off (0) to high (3).
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum BeeperVolume
    {
        BV_OFF					=   0,
        BV_LOW					=   1,
        BV_MEDIUM				=   2,
        BV_HIGH					=   3
    }
}
