/*
 * Describes one ConfigurationParameterType as a property of ConfigurationEnvironment. Its name
 * comes from the type's Name and its value type from the type's Type. Reads and writes go through
 * the environment's scope routing, so a write also raises StateChanged. Reset is not supported.
 */
using System;
using cfg.core;
using System.ComponentModel;

namespace wireless.exchange.Configuration {
    public class ConfigurationParameterTypeDescriptor : PropertyDescriptor {
        /// <summary>
        /// The parameter name becomes the property name and the attribute list is empty.
        /// </summary>
        public ConfigurationParameterTypeDescriptor(ConfigurationEnvironmentDataManager ownerDataManager, ConfigurationParameterType ownerConfigurationType) :
            base(ownerConfigurationType.Name, new Attribute[] { }) {
            _ownerConfigurationType = ownerConfigurationType;
            _ownerDataManager = ownerDataManager;
        }

        #region Properties
        ConfigurationParameterType OwnerConfigurationType {
            get { return _ownerConfigurationType; }
        }
        ConfigurationEnvironmentDataManager OwnerDataManager {
            get { return _ownerDataManager; }
        }
        #endregion
        #region Fields
        private ConfigurationParameterType _ownerConfigurationType;
        private ConfigurationEnvironmentDataManager _ownerDataManager;
        #endregion
        #region PropertyDescriptor Methods
        public override bool CanResetValue(object component) {
            return false;
        }

        public override Type ComponentType {
            get { return typeof(ConfigurationEnvironment); }
        }

        /// <summary>
        /// The component must be a ConfigurationEnvironment; any other object fails the cast with
        /// InvalidCastException.
        /// </summary>
        public override object GetValue(object component) {
            return ((ConfigurationEnvironment)component).GetConfigurationParameter(OwnerConfigurationType);
        }

        public override bool IsReadOnly {
            get { return false; }
        }

        public override Type PropertyType {
            get {
                return OwnerConfigurationType.Type;
            }
        }

        public override void ResetValue(object component) {
            throw new NotSupportedException();
        }

        public override void SetValue(object component, object value) {
            ((ConfigurationEnvironment)component).SetConfigurationParameter(OwnerConfigurationType, value);
        }

        /// <summary>
        /// Returns true for every component, so serializers treat each value as set.
        /// </summary>
        public override bool ShouldSerializeValue(object component) {
            return true;
        }
        #endregion
    }



}
