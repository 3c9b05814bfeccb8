namespace MelreVex.DataValidation.Carrier.Entities
{
    /// <summary>
    /// The field a carrier rule applies to. Screens name some fields differently; those names are
    /// aliases of one value.
    /// </summary>
    public enum CarrierControlContext
    {
        ESN = 0,

        SIM = 1,
        Sim = SIM,

        Phone = 2,
        PhoneNumber = Phone,

        PinCode = 3,
        ESNPINCode = PinCode
    }
}
