using System;

namespace MelreVex.DataValidation.Carrier.Entities
{
    /// <summary>
    /// One stored carrier rule: the field, the kind of rule and its value as text. New rules carry
    /// Guid.Empty until the server stores them.
    /// </summary>
    [Serializable]
    public class CarrierValidationEntity
    {
        private Guid _identity;
        private CarrierControlContext _controlContext;
        private CarrierValidationContext _validationContext;
        private string _validationData;

        public CarrierValidationEntity()
        {
            _identity = Guid.Empty;
            _validationData = string.Empty;
        }

        public CarrierValidationEntity(Guid identity, CarrierControlContext controlContext, CarrierValidationContext validationContext, string validationData)
        {
            _identity = identity;
            _controlContext = controlContext;
            _validationContext = validationContext;
            _validationData = validationData;
        }

        public Guid Identity
        {
            get { return _identity; }
            set { _identity = value; }
        }

        public CarrierControlContext ControlContext
        {
            get { return _controlContext; }
            set { _controlContext = value; }
        }

        public CarrierValidationContext ValidationContext
        {
            get { return _validationContext; }
            set { _validationContext = value; }
        }

        public string ValidationData
        {
            get { return _validationData; }
            set { _validationData = value; }
        }
    }
}
