namespace MelreVex.DataValidation.Carrier.Entities
{
    /// <summary>
    /// The identifiers under which DataValidator reads the rule values of its context.
    /// </summary>
    public enum CarrierValidatorInputData
    {
        Required = 1,
        MinLength = 2,
        MaxLength = 3,
        Mask = 4,

        /// <summary>"True" when the value was already accepted, so every rule is skipped.</summary>
        IsValidDataValidatorContext = 6
    }
}
