using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;

namespace FW.Mvvm
{
    /// <summary>
    /// View model base: raises PropertyChanged for its properties and shows the commands added
    /// with AddCommand to bindings as properties of their own name (through its type
    /// descriptor), so a view binds "{Binding ConnectCommand}" without a property written for it.
    /// </summary>
    public abstract class CustomTypeDescrViewModel : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        private readonly Dictionary<string, ICommand> _commands = new Dictionary<string, ICommand>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Adds (or replaces) the command shown to bindings under the given name.
        /// </summary>
        protected void AddCommand(string name, ICommand command)
        {
            _commands[name] = command;
            OnPropertyChanged(name);
        }

        /// <summary>
        /// The command added under the name, or null.
        /// </summary>
        public ICommand GetCommand(string name)
        {
            ICommand command;
            return _commands.TryGetValue(name, out command) ? command : null;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises PropertyChanged for the property the expression reads, e.g.
        /// OnPropertyChanged(() => Name).
        /// </summary>
        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            MemberExpression member = property.Body as MemberExpression;
            if (member == null)
                throw new ArgumentException("The expression must read a property.", "property");
            OnPropertyChanged(member.Member.Name);
        }

        #region ICustomTypeDescriptor

        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        string ICustomTypeDescriptor.GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        string ICustomTypeDescriptor.GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            return ((ICustomTypeDescriptor)this).GetProperties(null);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection own = attributes == null
                ? TypeDescriptor.GetProperties(this, true)
                : TypeDescriptor.GetProperties(this, attributes, true);

            List<PropertyDescriptor> all = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor descriptor in own)
                all.Add(descriptor);
            foreach (string name in _commands.Keys)
                if (own.Find(name, false) == null)
                    all.Add(new CommandPropertyDescriptor(name, GetType()));
            return new PropertyDescriptorCollection(all.ToArray());
        }

        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion

        /// <summary>
        /// A read-only property whose value is the command added under its name.
        /// </summary>
        private sealed class CommandPropertyDescriptor : PropertyDescriptor
        {
            private readonly Type _componentType;

            public CommandPropertyDescriptor(string name, Type componentType)
                : base(name, null)
            {
                _componentType = componentType;
            }

            public override Type ComponentType { get { return _componentType; } }
            public override bool IsReadOnly { get { return true; } }
            public override Type PropertyType { get { return typeof(ICommand); } }

            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }

            public override object GetValue(object component)
            {
                CustomTypeDescrViewModel vm = component as CustomTypeDescrViewModel;
                return vm == null ? null : vm.GetCommand(Name);
            }

            public override void SetValue(object component, object value)
            {
                throw new NotSupportedException();
            }
        }
    }
}
