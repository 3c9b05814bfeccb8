namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// The imager's system clock speed (the m_clockSpeed of the power settings).
    /// </summary>
    public enum SystemSpeed
    {
        /// <summary>32 MHz, the default.</summary>
        SS_POWER_32MHZ      = 0
    }
}
