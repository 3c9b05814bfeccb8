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

        /// <summary>
        /// A service plan only, with its options; Services names the same mode.
        /// </summary>
        ServicePlan = 3,
        Services = ServicePlan,

        /// <summary>
        /// The customer brings the phone: plan and accessories, no phone.
        /// </summary>
        BYOD = 4,

        /// <summary>
        /// A plan chosen to pay for a phone.
        /// </summary>
        MakePhonePayment = 5,

        /// <summary>
        /// Choosing for a sales order; the accessories list then depends on its service plan.
        /// </summary>
        SalesOrder = 6,
    }
}
