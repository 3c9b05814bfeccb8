namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum ActionType
    {
        AT_AIMER_CMD                                       =    0,
        /// <summary>
        /// Sounds the imager's beeper; the BeepMode overload of hhpSendActionCommand carries the kind of beep.
        /// </summary>
        BEEP                                               =    1
    }
}
