namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum ActionType
    {
        /// <summary>
        /// Only one action is defined.
        /// </summary>
        AT_AIMER_CMD                                       =    0
    }
}
