namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// Chooses which stored settings a read returns; the property getters always use ST_CURRENT.
    /// </summary>
    public enum SetupType
    {
        ST_DEFAULT		            =    0,
        ST_CURRENT			        =    1,
        ST_RAM_ONLY			        =    2
    }
}
