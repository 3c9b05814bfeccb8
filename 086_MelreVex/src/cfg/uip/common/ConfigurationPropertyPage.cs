using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Localization;

namespace cfg.uip.common
{
    /// <summary>
    /// Classe de base para controlos de configuração.
    /// </summary>
    public class ConfigurationPropertyPage : LocalizationUserControlBase
    {
        #region Constantes / Enumeradores / Estruturas

        #endregion
        #region Atributos Pacote

        #endregion
        #region Atributos Privados

        /// <summary>
        /// Armazena o contexto de ligação deste controlo.
        /// </summary>
        private ConfigurationBindingContext _configurationBindingContext;

        /// <summary>
        /// Referência para o ambiente de configuração.
        /// </summary>
        private wireless.exchange.Configuration.ConfigurationEnvironment _environment;

        /// <summary>
        /// Variável de instância.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion
        #region Objectos Sincronizados

        /// <summary>
        /// Objecto para acesso sincronizado à propriedade <see cref="ConfigurationContext"/>.
        /// </summary>
        private readonly object so_configurationBindingContext = new object();

        #endregion

        #region Propriedades Virtuais Públicas

        #endregion
        #region Propriedades Públicas

        /// <summary>
        /// Propriedade que indica o contexto de ligação deste controlo.
        /// </summary>
        public ConfigurationBindingContext ConfigurationContext
        {
            get
            {
                lock (so_configurationBindingContext)
                {
                    if (_configurationBindingContext == null)
                    {
                        // The context is created lazily with this page as owner, one per page, so
                        // bindings added from any place share the same scope flags.
                        _configurationBindingContext = new ConfigurationBindingContext(this);
                    }
                }
                return _configurationBindingContext;
            }
        }
        /// <summary>
        /// Propriedade que indica o ambiente de configuração.
        /// </summary>
        public wireless.exchange.Configuration.ConfigurationEnvironment Environment
        {
            get { return _environment; }
        }
        #endregion

        #region Propriedades Pacote
        #endregion

        #region Propriedades Protegidas
        #endregion

        #region Propriedades Internas
        #endregion

        #region Métodos Virtuais Públicos

        /// <summary>
        /// Método chamado para indicar se o controlo está apto a ser gravado.
        /// </summary>
        public virtual AllowSaveStatus CanBeSave()
        {
            // By default a page can always be saved with an empty message; subclasses override
            // this to block saving and supply the message.
            return new AllowSaveStatus(true, string.Empty);
        }

        /// <summary>
        /// Método para limpar o conteúdo do controlo.
        /// </summary>
        public void ClearPage()
        {
            // Clearing delegates entirely to OnClear, which does nothing in this base class.
            OnClear();
        }

        /// <summary>
        /// Método para inicializar o <see cref="ConfigurationPropertyPage"/>.
        /// </summary>
        /// <param name="environment"><see cref="wireless.exchange.Configuration.ConfigurationEnvironment"/> que vai receber a informação.</param>
        public virtual void Init(wireless.exchange.Configuration.ConfigurationEnvironment environment)
        {
            // Replaces the environment that was loaded globally in InitializeComponent with the
            // one passed in.
            _environment = environment;
        }

        /// <summary>
        /// Método para guardar a configuração.
        /// </summary>
        public bool SaveData()
        {
            // Saving is refused whenever the page reports it cannot be saved; OnSave then never
            // runs and the caller gets false. The status message is not read here.
            if (!CanBeSave().CanSave)
            {
                return false;
            }
            OnSave();
            return true;
        }

        #endregion
        #region Métodos Override

        /// <summary>
        /// Método Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Reading ConfigurationContext creates the binding context if none exists yet, so
                // disposing a page that never bound anything still builds and disposes an empty
                // context.
                ConfigurationContext.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Métodos Protegidos
        /// <summary>
        /// Método chamado a cada <see cref="ClearPage()"/>.
        /// </summary>
        protected virtual void OnClear()
        {
        }
        /// <summary>
        /// Método chamado a cada <see cref="SaveData()"/>.
        /// </summary>
        protected virtual void OnSave()
        {
        }
        #endregion

        #region Métodos Pacote
        #endregion

        #region Métodos Internos
        #endregion

        #region Métodos Estáticos
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor Base.
        /// </summary>
        public ConfigurationPropertyPage()
        {
            // Necessário para a suporte do Designer
            if (!DesignMode)
            {
                // In design mode InitializeComponent is skipped, so components stays null and the
                // environment is not loaded until Init is called.
                InitializeComponent();
            }
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Método chamado na inicialização de componentes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            // Nomear a Página
            Name = "ConfigurationPropertyPage";
            Size = new Size(584, 240);

            // Carregar Globalmente o Environment
            _environment = wireless.exchange.Configuration.ConfigurationEnvironment.Instance;
        }
        #endregion
    }

    /// <summary>
    /// Classe de controlo do estado de guardar/validar um <see cref="ConfigurationPropertyPage"/>.
    /// </summary>
    public class AllowSaveStatus
    {
        #region Constantes / Enumeradores / Estruturas
        #endregion
        #region Atributos Pacote
        #endregion
        #region Atributos Privados

        /// <summary>
        /// Controla se a página pode ser gravada.
        /// </summary>
        private readonly bool _canSave;

        /// <summary>
        /// Mensagem associada ao estado.
        /// </summary>
        private readonly string _statusMessage;
        #endregion
        #region Objectos Sincronizados
        #endregion
        #region Eventos
        #endregion
        #region Propriedades Virtuais Públicas
        #endregion
        #region Propriedades Públicas
        /// <summary>
        /// Forçar a não permissão de guardar este registo, e mostra a mensagem indicadora na barra de progresso.
        /// </summary>
        public bool CanSave
        {
            get { return _canSave; }
        }

        /// <summary>
        /// Mostra a mensagem indicadora na barra de progresso
        /// </summary>
        public string StatusMessage
        {
            get { return _statusMessage; }
        }
        #endregion
        #region Propriedades Pacote
        #endregion
        #region Propriedades Protegidas
        #endregion
        #region Propriedades Internas
        #endregion
        #region Propriedades Estáticas Privadas
        #endregion
        #region Propriedades Privadas
        #endregion

        #region Métodos Virtuais Públicos
        #endregion
        #region Métodos Override
        #endregion

        #region Métodos Internos
        #endregion
        #region Métodos Protegidos
        #endregion
        #region Métodos Pacote
        #endregion
        #region Métodos Públicos
        #endregion
        #region Métodos Privados
        #endregion
        #region Métodos Estáticos
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor.
        /// </summary>
        public AllowSaveStatus()
        {
            // The default status allows saving with an empty message, the same as the base page's
            // CanBeSave.
            _canSave = true;
            _statusMessage = string.Empty;
        }
        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="canSave">Controlador da habilitação de guardar.</param>
        /// <param name="statusMessage">Mensagem indicadora.</param>
        public AllowSaveStatus(bool canSave, string statusMessage)
        {
            _canSave = canSave;
            _statusMessage = statusMessage;
        }
        #endregion
    }
}
