namespace MelreVex.DataValidation.Interfaces
{
    /// <summary>
    /// The rule values of one field, keyed by integer identifier.
    /// </summary>
    public interface IDataValidatorContext
    {
        bool GetData(int valId, out object value);

        void SetData(int valId, object value);
    }
}
