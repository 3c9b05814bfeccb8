namespace MelreVex.DataValidation.Interfaces
{
    /// <summary>
    /// Raised by a validator after each check (and after its error is cleared).
    /// </summary>
    public delegate void AfterValidationEventHandler(IDataValidator sender);

    /// <summary>
    /// Checks one value against the rules of its context.
    /// </summary>
    public interface IDataValidator
    {
        event AfterValidationEventHandler OnAfterValidation;

        bool Validate();

        void ClearError();

        string ErrorMessage { get; }

        MelreVex.DataValidation.Carrier.Entities.CarrierValidationContext errorContext { get; }

        IDataValidatorContext Context { get; set; }

        string Data { get; set; }

        bool AutomatedValidation { get; set; }
    }
}
