using System;
using System.Collections;
using System.Management;
using System.Reflection;
using System.Windows.Forms;

namespace cfg.uip.common
{
    /// <summary>
    /// Contexto de ligação de propriedades ao componente de <see cref="cfg.core.ConfigurationParameter"/>.
    /// </summary>
    public class ConfigurationBindingContext : IDisposable
    {
        #region Constantes / Enumeradores / Estruturas

        #endregion
        #region Atributos Pacote

        /// <summary>
        /// Referência para a página de configuração detentora do contexto de ligação.
        /// </summary>
        private readonly ConfigurationPropertyPage _ownerPropertyPage;

        #endregion
        #region Atributos Privados

        /// <summary>
        /// Lista com as ligações.
        /// </summary>
        private ArrayList _bindings;

        /// <summary>
        /// Indicação de pertencerem ligações com o companhia.
        /// </summary>
        private bool _isHasCompanyContext;

        /// <summary>
        /// Indicação de pertencerem ligações com a loja.
        /// </summary>
        private bool _isHasStoreContext;

        /// <summary>
        /// Indicação de pertencerem ligações com o terminal.
        /// </summary>
        private bool _isHasTerminalContext;

        /// <summary>
        /// Indicação de pertencerem ligações com o utilizador.
        /// </summary>
        private bool _isHasUserContext;

        #endregion
        #region Objectos Sincronizados

        /// <summary>
        /// Objecto para acesso sincronizado aos recursos do contexto.
        /// </summary>
        private readonly object access_lock = new object();

        /// <summary>
        /// Objecto para acesso sincronizado às ligações do contexto.
        /// </summary>
        private readonly object so_bindings = new object();

        #endregion
        #region Eventos

        /// <summary>
        /// Evento para ocorrência de refresh do contexto.
        /// </summary>
        public event MethodInvoker OnRefresh;

        #endregion
        #region Propriedades Virtuais Públicas
        /// <summary>
        /// Propriedade que indica se das ligações fazem parte deste contexto.
        /// </summary>
        public bool IsHasCompanyContext
        {
            get { return _isHasCompanyContext; }
        }

        /// <summary>
        /// Propriedade que indica se das ligações fazem parte deste contexto.
        /// </summary>
        public bool IsHasStoreContext
        {
            get { return _isHasStoreContext; }
        }

        /// <summary>
        /// Propriedade que indica se das ligações fazem parte deste contexto.
        /// </summary>
        public bool IsHasTerminalContext
        {
            get { return _isHasTerminalContext; }
        }

        /// <summary>
        /// Propriedade que indica se das ligações fazem parte deste contexto.
        /// </summary>
        public bool IsHasUserContext
        {
            get { return _isHasUserContext; }
        }
        #endregion
        #region Propriedades Públicas

        #endregion
        #region Propriedades Pacote

        /// <summary>
        /// Propriedade que indica a página de configuração detentora.
        /// </summary>
        internal ConfigurationPropertyPage OwnerPropertyPage
        {
            get { return _ownerPropertyPage; }
        }

        #endregion
        #region Propriedades Protegidas

        #endregion
        #region Propriedades Internas

        #endregion
        #region Propriedades Estáticas Privadas

        #endregion
        #region Propriedades Privadas

        /// <summary>
        /// Propriedade que indica a lista com as ligações.
        /// </summary>
        private ArrayList Bindings
        {
            get
            {
                // so_bindings only guards the lazy creation; changes to the list itself are
                // guarded by access_lock in the callers.
                lock (so_bindings)
                {
                    if (_bindings == null)
                    {
                        _bindings = new ArrayList();
                    }
                }
                return _bindings;
            }
        }
        #endregion

        #region Métodos Virtuais Públicos

        /// <summary>
        /// Método que faz a ligação de uma <see cref="Control.ControlPropertyBinding"/>.
        /// </summary>
        /// <param name="control"><see cref="Control"/> que vai receber a informação.</param>
        /// <param name="controlPropertyName">Nome da propriedade do <see cref="Control"/> que fica ligada ao parâmetro.</param>
        /// <param name="configurationParameterName">Nome do parâmetro da <see cref="Control.ConfigurationParameter"/> ligada.</param>
        public void AddBinding(Control control, string controlPropertyName, string configurationParameterName)
        {
            // Each scope flag is OR-ed with its previous value, so once any bound parameter
            // carries a scope the flag stays true for the whole context; adding bindings can set a
            // flag but never clear it. GetByName is called once per flag, four lookups per
            // binding.
            _isHasCompanyContext = (cfg.core.ConfigurationParameterManager.GetByName(configurationParameterName).Scope & cfg.core.ScopeType.Company) == cfg.core.ScopeType.Company
                                   || _isHasCompanyContext;
            _isHasTerminalContext = (cfg.core.ConfigurationParameterManager.GetByName(configurationParameterName).Scope & cfg.core.ScopeType.Terminal) == cfg.core.ScopeType.Terminal
                                    || _isHasTerminalContext;
            _isHasStoreContext = (cfg.core.ConfigurationParameterManager.GetByName(configurationParameterName).Scope & cfg.core.ScopeType.Store) == cfg.core.ScopeType.Store
                                 || _isHasStoreContext;
            _isHasUserContext = (cfg.core.ConfigurationParameterManager.GetByName(configurationParameterName).Scope & cfg.core.ScopeType.User) == cfg.core.ScopeType.User
                                || _isHasUserContext;
            lock (access_lock)
            {
                Bindings.Add(new ConfigurationBinding(this, control, controlPropertyName, configurationParameterName));
            }
        }

        /// <summary>
        /// Método que faz a ligação de uma <see cref="Control.ControlPropertyBinding"/>.
        /// </summary>
        /// <param name="control"><see cref="Control"/> que vai receber a informação.</param>
        /// <param name="controlPropertyName">Nome da propriedade do <see cref="Control"/> que fica ligada ao parâmetro.</param>
        /// <param name="configurationParameterName">Nome do parâmetro da <see cref="Control.ConfigurationParameter"/> ligada.</param>
        /// <param name="scope">Forçar o scope da propriedade.</param>
        public void AddBinding(Control control, string controlPropertyName, string configurationParameterName, cfg.core.ScopeType scope)
        {
            // Like the other overload, the forced scope is OR-ed into each flag, so a later forced
            // binding keeps scopes set by earlier bindings. Example: a Company binding followed by
            // a forced Terminal binding leaves both IsHasCompanyContext and
            // IsHasTerminalContext true.
            _isHasCompanyContext = (scope & cfg.core.ScopeType.Company) == cfg.core.ScopeType.Company || _isHasCompanyContext;
            _isHasTerminalContext = (scope & cfg.core.ScopeType.Terminal) == cfg.core.ScopeType.Terminal || _isHasTerminalContext;
            _isHasStoreContext = (scope & cfg.core.ScopeType.Store) == cfg.core.ScopeType.Store || _isHasStoreContext;
            _isHasUserContext = (scope & cfg.core.ScopeType.User) == cfg.core.ScopeType.User || _isHasUserContext;
            lock (access_lock)
            {
                Bindings.Add(new ConfigurationBinding(this, control, controlPropertyName, configurationParameterName));
            }
        }

        /// <summary>
        /// Método que faz a refrescar todas as ligações deste contexto.
        /// </summary>
        public void Refresh()
        {
            lock (access_lock)
            {
                // All bindings are reloaded from their parameters before OnRefresh fires, so
                // handlers see controls that already hold the stored values. The handler runs
                // inside access_lock.
                foreach (ConfigurationBinding binding in Bindings)
                {
                    binding.ConfigurationParameterToControl();
                }
                if (OnRefresh != null)
                {
                    OnRefresh();
                }
            }
        }

        /// <summary>
        /// Método que remove uma <see cref="Control.ControlPropertyBinding"/>.
        /// </summary>
        /// <param name="control"><see cref="Control"/> que recebe/emite a informação.</param>
        public void RemoveBinding(Control control)
        {
            // The search runs outside access_lock, so the found index is only valid if no other
            // thread changes Bindings before the lock is taken below. Only the first binding for
            // the control is removed; a control bound more than once keeps its other bindings.
            int index = -1;
            for (int i = 0; i < Bindings.Count; i++)
            {
                ConfigurationBinding binding = Bindings[i] as ConfigurationBinding;
                if (binding != null && binding.BindedControl == control)
                {
                    index = i;
                    break;
                }
            }
            if (index > -1)
            {
                lock (access_lock)
                {
                    ConfigurationBinding binding = Bindings[index] as ConfigurationBinding;
                    // The binding is unhooked from the control property before it leaves the list
                    // and is disposed, so no control change reaches a binding that is being torn
                    // down.
                    binding.UnsingFromProperty();
                    Bindings.RemoveAt(index);
                    binding.Dispose();
                }
            }
        }

        #endregion
        #region Métodos Override

        #endregion

        #region Métodos Internos
        /// <summary>
        /// Método que faz refresh do contexto.
        /// </summary>
        /// <param name="source">Fonte da acção.</param>
        internal void Refresh(Object source)
        {
            lock (access_lock)
            {
                for (int i = 0; i < Bindings.Count; i++)
                {
                    ConfigurationBinding binding = Bindings[i] as ConfigurationBinding;
                    // The control that raised the change is skipped so its own value is not
                    // written back to it while it is being edited; every other binding is reloaded
                    // from its parameter.
                    if (source == binding.BindedControl)
                    {
                        continue;
                    }
                    binding.ConfigurationParameterToControl();
                }
            }
        }
        #endregion

        #region Métodos Protegidos

        #endregion

        #region Métodos Pacote

        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Implementação de <see cref="IDisposable"/>.
        /// </summary>
        public void Dispose()
        {
            lock (access_lock)
            {
                // Every binding is disposed and the list emptied but kept, so the context is left
                // empty and still usable; calling Dispose again finds nothing to dispose.
                foreach (ConfigurationBinding binding in Bindings)
                {
                    binding.Dispose();
                }
                Bindings.Clear();
            }
        }

        #endregion

        #region Métodos Privados

        #endregion

        #region Métodos Estáticos

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor.
        /// </summary>
        public ConfigurationBindingContext(ConfigurationPropertyPage ownerPropertyPage)
        {
            // All four scope flags start false and only become true through AddBinding.
            _ownerPropertyPage = ownerPropertyPage;
            _isHasCompanyContext = false;
            _isHasStoreContext = false;
            _isHasTerminalContext = false;
            _isHasUserContext = false;
        }
        #endregion
    }
}
