using System;

namespace MelreVex.Wireless.Contract.BusinessService
{
    /// <summary>
    /// Marks a public method of a wizard form as part of the data adapter API that the form's
    /// web page may call (the page is told the names of the methods that carry it).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class DataAdapterExternalApiAttribute : Attribute
    {
    }
}
