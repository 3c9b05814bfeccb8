namespace ValnoLia.Client.IngenicoApi.Rba
{
    /// <summary>
    /// Kind of data of a get variable (29.) response, the character after "29."; the variable id
    /// follows only for these two kinds (the same digits 2 and 6 that IngenicoECR checks).
    /// </summary>
    public enum DataType
    {
        AlphaNumericWithDotsOrNumeric = 2,
        Numeric = 6
    }
}
