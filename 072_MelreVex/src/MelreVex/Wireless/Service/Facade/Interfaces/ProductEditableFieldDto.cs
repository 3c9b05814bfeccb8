using System;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// A product field that a restricted department may still edit (the tag of its control).
    /// </summary>
    [Serializable]
    public class ProductEditableFieldDto
    {
        public string FieldName { get; set; }
    }
}
