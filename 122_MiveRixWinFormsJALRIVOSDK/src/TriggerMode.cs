namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// How the trigger of a hand held imager behaves (the m_triggerMode of the trigger and power
    /// settings).
    /// </summary>
    public enum TriggerMode
    {
        /// <summary>Manual (hand trigger) or serial-command triggering; the default of the trigger and power settings.</summary>
        TM_MANUAL_SERIAL    = 0
    }
}
