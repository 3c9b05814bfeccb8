namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// The states of an edit screen, as the int its mode field holds (CustomerScreen.mode):
    /// the numbers are those of CustomerScreen.Mode (New 0, Edit 1, Load 2).
    /// </summary>
    public static class ScreenState
    {
        /// <summary>A new record, not saved yet.</summary>
        public const int New = 0;

        /// <summary>An existing record being edited.</summary>
        public const int Edit = 1;

        /// <summary>An existing record being loaded into the screen.</summary>
        public const int Load = 2;
    }
}
