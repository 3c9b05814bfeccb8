namespace ValnoLia.Client.PhoneChooser {
    /// <summary>
    /// Values are fixed explicitly, so int casts keep mapping to the same mode.
    /// </summary>
    internal enum ChooserMode {
        /// <summary>
        /// 폰만 나옴.
        /// </summary>
        Phone = 0,

        /// <summary>
        /// 폰, 액세사리 일반 나옴.
        /// </summary>
        PhoneAccessories = 1,

        /// <summary>
        /// 액세사리만 나옴.
        /// </summary>
        Accessories = 2,
    }
}
