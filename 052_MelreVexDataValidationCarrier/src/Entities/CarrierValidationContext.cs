namespace MelreVex.DataValidation.Carrier.Entities
{
    /// <summary>
    /// The kind of a carrier rule, and the error a validator reports. A rule's value is stored in a
    /// DataValidatorContext under (int) of this kind, and DataValidator reads it back under
    /// (int) of CarrierValidatorInputData, so the rule kinds share their numbers with that enum.
    /// Several screens name the same rule differently; those names are aliases of one value.
    /// </summary>
    public enum CarrierValidationContext
    {
        /// <summary>No error (also the validator's state after ClearError).</summary>
        Invalid = 0,

        /// <summary>The value must not be empty ("True"/"False").</summary>
        Required = CarrierValidatorInputData.Required,
        NotNull = Required,

        /// <summary>Minimum length of the value.</summary>
        MinLength = CarrierValidatorInputData.MinLength,
        Min = MinLength,
        MinValue = MinLength,

        /// <summary>Maximum length of the value.</summary>
        MaxLength = CarrierValidatorInputData.MaxLength,
        Max = MaxLength,
        MaxValue = MaxLength,

        /// <summary>The mask (format) the value must match.</summary>
        Mask = CarrierValidatorInputData.Mask,
        Format = Mask,

        /// <summary>The SIM is not used by the carrier ("True" disables the SIM entry).</summary>
        Unavailable = 5,
        NA = Unavailable,
        UpgradeUnavailable = Unavailable,
        UnitPINCode = Unavailable,

        /// <summary>Errors reported by the device checks of the activation screens.</summary>
        NO_ERROR = 10,
        OTHER_ERRORS = 11,
        SimValidationFailedRetry = 12
    }
}
