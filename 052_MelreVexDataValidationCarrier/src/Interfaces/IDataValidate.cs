namespace MelreVex.DataValidation.Interfaces
{
    /// <summary>
    /// A set of validators, one per control, checked together.
    /// </summary>
    public interface IDataValidate
    {
        bool Validate();

        void AddDataValidator(object ctrl, IDataValidator validator);

        IDataValidator GetValidator(object ctrl);

        void ClearValidator();

        bool IsValidate { get; }
    }
}
