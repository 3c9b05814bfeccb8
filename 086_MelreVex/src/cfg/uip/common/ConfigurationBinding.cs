using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace cfg.uip.common
{
    /// <summary>
    /// Ligação de uma propriedade de um <see cref="Control"/> a um parâmetro de configuração do
    /// ambiente da página detentora do contexto. O valor do parâmetro é levado ao controlo, e cada
    /// alteração da propriedade (evento "NomeDaPropriedadeChanged") volta ao parâmetro.
    /// </summary>
    public class ConfigurationBinding : IDisposable
    {
        #region Atributos Privados

        /// <summary>
        /// Contexto de ligação a que pertence.
        /// </summary>
        private readonly ConfigurationBindingContext _context;

        /// <summary>
        /// Controlo ligado.
        /// </summary>
        private Control _bindedControl;

        /// <summary>
        /// Nome da propriedade do controlo.
        /// </summary>
        private readonly string _controlPropertyName;

        /// <summary>
        /// Nome do parâmetro de configuração.
        /// </summary>
        private readonly string _configurationParameterName;

        /// <summary>
        /// Propriedade do controlo.
        /// </summary>
        private readonly PropertyInfo _property;

        /// <summary>
        /// Evento de alteração da propriedade (null quando o controlo não o tem).
        /// </summary>
        private EventInfo _changedEvent;

        /// <summary>
        /// Cor de fundo original do controlo, reposta quando o valor é do contexto activo.
        /// </summary>
        private readonly Color _originalBackColor;

        /// <summary>
        /// Indicação de que o valor está a ser escrito no controlo (as alterações daí vindas não
        /// voltam ao parâmetro).
        /// </summary>
        private bool _isUpdatingControl;

        #endregion

        #region Propriedades Públicas

        /// <summary>
        /// Propriedade que indica o controlo ligado.
        /// </summary>
        public Control BindedControl
        {
            get { return _bindedControl; }
        }

        /// <summary>
        /// Propriedade que indica o nome da propriedade ligada do controlo.
        /// </summary>
        public string ControlPropertyName
        {
            get { return _controlPropertyName; }
        }

        /// <summary>
        /// Propriedade que indica o nome do parâmetro de configuração ligado.
        /// </summary>
        public string ConfigurationParameterName
        {
            get { return _configurationParameterName; }
        }

        /// <summary>
        /// Propriedade que indica o tipo do parâmetro de configuração ligado.
        /// </summary>
        public cfg.core.ConfigurationParameterType ParameterType
        {
            get { return cfg.core.ConfigurationParameterManager.GetByName(_configurationParameterName); }
        }

        #endregion

        #region Propriedades Privadas

        /// <summary>
        /// Ambiente de configuração da página detentora.
        /// </summary>
        private wireless.exchange.Configuration.ConfigurationEnvironment Environment
        {
            get
            {
                if (_context.OwnerPropertyPage != null && _context.OwnerPropertyPage.Environment != null)
                {
                    return _context.OwnerPropertyPage.Environment;
                }
                return wireless.exchange.Configuration.ConfigurationEnvironment.Instance;
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método que escreve no controlo o valor do parâmetro e indica a sua origem pela cor de
        /// fundo.
        /// </summary>
        public void ConfigurationParameterToControl()
        {
            cfg.core.ConfigurationParameterType type = ParameterType;
            if (type == null || _bindedControl == null || _property == null)
            {
                return;
            }
            object value = Environment.GetConfigurationParameter(type);
            _isUpdatingControl = true;
            try
            {
                _property.SetValue(_bindedControl, ConvertValue(value, _property.PropertyType), null);
            }
            finally
            {
                _isUpdatingControl = false;
            }

            switch (Environment.GetConfigurationParameterSource(type))
            {
                case cfg.core.ConfigurationParameterValueSourceType.Default:
                    _bindedControl.BackColor = ConfigurationDefaultColors.DefaultValue;
                    break;
                case cfg.core.ConfigurationParameterValueSourceType.Inherited:
                    _bindedControl.BackColor = ConfigurationDefaultColors.InheritedValue;
                    break;
                default:
                    _bindedControl.BackColor = _originalBackColor;
                    break;
            }
        }

        /// <summary>
        /// Método que escreve no parâmetro o valor actual do controlo e refresca as outras
        /// ligações do contexto.
        /// </summary>
        public void ControlToConfigurationParameter()
        {
            cfg.core.ConfigurationParameterType type = ParameterType;
            if (type == null || _bindedControl == null || _property == null)
            {
                return;
            }
            object value = ConvertValue(_property.GetValue(_bindedControl, null), type.Type);
            Environment.SetConfigurationParameter(type, value);
            _context.Refresh(_bindedControl);
        }

        /// <summary>
        /// Método que desliga a ligação do evento de alteração da propriedade do controlo.
        /// </summary>
        public void UnsingFromProperty()
        {
            if (_changedEvent != null && _bindedControl != null)
            {
                _changedEvent.RemoveEventHandler(_bindedControl, new EventHandler(Control_PropertyChanged));
                _changedEvent = null;
            }
        }

        /// <summary>
        /// Implementação de <see cref="IDisposable"/>.
        /// </summary>
        public void Dispose()
        {
            UnsingFromProperty();
            _bindedControl = null;
        }

        #endregion

        #region Métodos Privados

        private void Control_PropertyChanged(object sender, EventArgs e)
        {
            if (_isUpdatingControl)
            {
                return;
            }
            ControlToConfigurationParameter();
        }

        /// <summary>
        /// Converte o valor para o tipo pedido (null passa a valor por omissão dos tipos valor).
        /// </summary>
        private static object ConvertValue(object value, Type targetType)
        {
            if (targetType == null || targetType == typeof(object))
            {
                return value;
            }
            if (value == null || value is DBNull)
            {
                return targetType.IsValueType ? Activator.CreateInstance(targetType) : null;
            }
            if (targetType.IsInstanceOfType(value))
            {
                return value;
            }
            if (targetType.IsEnum)
            {
                return value is string ? Enum.Parse(targetType, (string)value, true) : Enum.ToObject(targetType, value);
            }
            if (targetType == typeof(string))
            {
                return Convert.ToString(value);
            }
            return Convert.ChangeType(value, targetType);
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="context">Contexto de ligação detentor.</param>
        /// <param name="control"><see cref="Control"/> que recebe/emite a informação.</param>
        /// <param name="controlPropertyName">Nome da propriedade do controlo.</param>
        /// <param name="configurationParameterName">Nome do parâmetro de configuração.</param>
        public ConfigurationBinding(ConfigurationBindingContext context, Control control, string controlPropertyName, string configurationParameterName)
        {
            _context = context;
            _bindedControl = control;
            _controlPropertyName = controlPropertyName;
            _configurationParameterName = configurationParameterName;
            _originalBackColor = control.BackColor;
            _property = control.GetType().GetProperty(controlPropertyName, BindingFlags.Instance | BindingFlags.Public);
            if (_property == null)
            {
                throw new ArgumentException("Property '" + controlPropertyName + "' not found in " + control.GetType().FullName, "controlPropertyName");
            }
            _changedEvent = control.GetType().GetEvent(controlPropertyName + "Changed", BindingFlags.Instance | BindingFlags.Public);
            if (_changedEvent != null && _changedEvent.EventHandlerType == typeof(EventHandler))
            {
                _changedEvent.AddEventHandler(control, new EventHandler(Control_PropertyChanged));
            }
            else
            {
                _changedEvent = null;
            }
            ConfigurationParameterToControl();
        }

        #endregion
    }
}
