using System;
using System.Collections;
using System.Windows.Forms;
using MelreVex.Wireless.Client.Dialogs;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WirelessClient;
using WirelessClient.Manage.Sales;
using WirelessClient.Manage.Sales.New;
using wscommon;
using WirelessClient.Manage.Sales.WirelessPrePaid;

namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// Quảng lí các thao tác liên quan đến giao diện
    /// </summary>
    public class TaskManager
    {

        #region Khai báo

        /// <summary>
        /// Maps DocumentType to an assembly and type name. It is filled once in the static
        /// constructor and only read afterwards.
        /// </summary>
        private static Hashtable _documentList = null;
        /// <summary>
        /// Maps TemplateFormType to an assembly and type name in the same way, also filled only in
        /// the static constructor.
        /// </summary>
        private static Hashtable _templateFormList = null;
        private static TaskManager _instanceTaskManager;                       // instance of class
        #endregion

        #region Hàm Hỗ trợ
        /// <summary>
        /// Static constructor
        /// </summary>
        static TaskManager()
        {
            // The static constructor finishes before Instance is first read, so both tables are
            // always filled by then.
            _instanceTaskManager = new TaskManager();
            _documentList = new Hashtable();
            _templateFormList = new Hashtable();
            //document list
            _documentList[DocumentType.CashRegister] = new DocumentInfo("Client.Sales", "MelreVex.Wireless.Client.Sales.CashRegisterForm");

            // Type names are resolved only when a template is created. A name that does not
            // resolve makes GetType return null, and CreateInstance then throws
            // ArgumentNullException.
            _templateFormList[TemplateFormType.CashRegisterTender] = new TemplateFormInfo("ClientLibrary", "WirelessClient.Manage.Sales.New.CashRegisterTender");
            _templateFormList[TemplateFormType.CashRegisterOpen] = new TemplateFormInfo("ClientLibrary", "WirelessClient.Manage.Sales.OpenRegisterScreen");
            _templateFormList[TemplateFormType.CashRegisterClose] = new TemplateFormInfo("ClientLibrary", "WirelessClient.Manage.Sales.CloseRegisterScreen");
            _templateFormList[TemplateFormType.CashRegisterDropMoney] = new TemplateFormInfo("ClientLibrary", "WirelessClient.Manage.Sales.DropCashRegisterScreen");
            _templateFormList[TemplateFormType.CashRegisterPickUpMoney] = new TemplateFormInfo("ClientLibrary", "WirelessClient.Manage.Sales.PickupCashRegisterScreen");

            _templateFormList[TemplateFormType.AccountManager] = new TemplateFormInfo("ClientLibrary", "WirelessClient.Manage.Accounts.AccountsManager");
            // Adding a customer goes through the accounts manager: its CreateNew opens the customer
            // screen for a new customer and reports the saved one through Selected.
            _templateFormList[TemplateFormType.AddNewCustomer] = new TemplateFormInfo("ClientLibrary", "WirelessClient.Manage.Accounts.AccountsManager");
            // Viewing or adding a customer from the invoicing customer chooser goes through the
            // accounts manager too (TryToSearch "Search By Id|..." to open one, CreateNew to add).
            _templateFormList[TemplateFormType.CustomerEditPage] = new TemplateFormInfo("ClientLibrary", "WirelessClient.Manage.Accounts.AccountsManager");

            _templateFormList[TemplateFormType.BillPaymentHistory] = new TemplateFormInfo("ClientLibrary", "WirelessClient.Manage.BillPayment.BillPaymentHistory");
            _templateFormList[TemplateFormType.BillPaymentSite] = new TemplateFormInfo("ClientLibrary", "MelreVex.Wireless.Client.BillPayment.BillPaymentSiteForm");

            _templateFormList[TemplateFormType.PrePaidEPin] = new TemplateFormInfo("ClientLibrary", "WirelessClient.Manage.Sales.WirelessPrePaid.BuyWirelessPin");
            _templateFormList[TemplateFormType.LoginScreen] = new TemplateFormInfo("ClientLibrary", "WirelessClient.LoginScreen");
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Khởi tạo đối tượng TaskManager
        /// </summary>
        private TaskManager()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Lấy đối tượng form chính của ứng dụng.
        /// </summary>
        private Form ApplicationMainForm
        {
            get { return ApplicationClient.ApplicationMainForm; }
        }

        /// <summary>
        /// Lấy đối tượng Instance singleton của TaskManager
        /// </summary>
        public static TaskManager Instance
        {
            get { return _instanceTaskManager; }
        }

        /// <summary>
        /// Tạo mới 1 form
        /// </summary>
        /// <param name="formTypeName">Full name of type form to create</param>
        /// <param name="assemblyName">Name of assembly contain form type</param>
        /// <param name="param">Tham số truyền vào của hàm</param>
        /// <returns></returns>
        public object CreateForm(string formTypeName, string assemblyName, params object[] param)
        {
            // This GetType overload returns null for an unknown name instead of throwing, and that
            // null reaches CreateInstance.
            return CreateForm(ActionManager.Instance.GetAssembly(assemblyName).GetType(formTypeName), param);
        }

        public object CreateFormInstance(string formTypeName, string assemblyName, params object[] param)
        {
            return CreateFormInstance(ActionManager.Instance.GetAssembly(assemblyName).GetType(formTypeName), param);
        }
        /// <summary>
        /// Tạo mới 1 form user
        /// </summary>
        /// <param name="formType"></param>
        /// <returns></returns>
        public Form CreateForm(Type formType)
        {
            // Passes ApplicationClient.Instance as the only constructor argument, so the form type
            // needs a constructor that takes it.
            return CreateUserForm(formType, ApplicationClient.Instance);
        }

        /// <summary>
        /// Tạo mới 1 form user
        /// </summary>
        /// <param name="formType"></param>
        /// <returns></returns>
        public Form CreateForm(Type formType, params object[] param)
        {
            // ApplicationClient.Instance is always the first constructor argument. Example: param
            // = {a, b} gives p = {Instance, a, b}; a null or empty param gives p = {Instance}.
            if (param == null) param = new object[] { };
            object[] p = new object[param.Length + 1];
            p[0] = ApplicationClient.Instance;
            for (int i = 1; i < p.Length; i++) p[i] = param[i - 1];
            return CreateUserForm(formType, p);
        }


        /// <summary>
        /// Uses the same argument layout as CreateForm but never shows the form and makes no access
        /// check.
        /// </summary>
        public Form CreateFormInstance(Type formType, params object[] param)
        {
            if (param == null) param = new object[] { };
            object[] p = new object[param.Length + 1];
            p[0] = ApplicationClient.Instance;
            for (int i = 1; i < p.Length; i++) p[i] = param[i - 1];
            Form retForm = null;
            try
            {
                retForm = (Form)Activator.CreateInstance(formType, p);
                // do not show form here
            }
            catch (Exception e)
            {
                // Exceptions thrown by the form's constructor arrive wrapped in
                // TargetInvocationException. They are logged, then rethrown unchanged.
                ApplicationClient.WriteExceptionToLog(e);
                throw;
            }
            return retForm;
        }

        /// <summary>
        /// Create a user form base on the input parameters.
        /// </summary>
        /// <param name="formType"></param>
        /// <param name="createParam"></param>
        /// <returns></returns>
        private Form CreateUserForm(Type formType, params object[] createParam)
        {
            Form retForm;
            try
            {
                retForm = (Form)Activator.CreateInstance(formType, createParam);

                // The form is shown only if it derives from WirelessBaseForm and access is
                // allowed. Otherwise it is still created and returned unshown, and the caller owns
                // it.
                if (retForm is WirelessBaseForm && ((WirelessBaseForm)retForm).isAccessAllowed() == Accessible.AccessAllowed)
                {
                    retForm.Show();
                }
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
                throw;
            }

            return retForm;
        }

        /// <summary>
        /// Tạo đối tượng PresentationForm và gán đối tượng PresentationControl vào đối tượng PresentationForm.
        /// </summary>
        /// <param name="presentationControl"></param>
        /// <returns></returns>
        public PresentationForm CreateTask(Control presentationControl)
        {
            PresentationForm task = new PresentationForm();
            task.SetPresentationControl(presentationControl);
            // The form becomes an MDI child of the application's main form. The caller still has
            // to show it.
            task.MdiParent = ApplicationClient.ApplicationMainForm;
            return task;
        }

        /// <summary>
        /// Tạo và khởi tạo đối tượng PresentationControl
        /// <br>Phương thức này có thể sử dụng để tạo một đối tượng PresentationControl mới và tạo một đối tượng PresentationForm và gán đối tượng PresentationControl vào đối tượng PresentationForm.</br>
        /// </summary>
        /// <param name="presentationControlType"></param>
        /// <returns></returns>
        public PresentationForm CreateTask(Type presentationControlType)
        {
            // The type needs a public parameterless constructor and must derive from Control, or
            // the cast below throws InvalidCastException.
            object c = Activator.CreateInstance(presentationControlType);
            PresentationForm task = new PresentationForm();
            task.MdiParent = ApplicationClient.ApplicationMainForm;
            task.SetPresentationControl((Control)c);
            return task;
        }

        /// <summary>
        /// phương thức để gọi 1 tác vu và trả về giao diện
        /// </summary>
        /// <param name="searchPageType"></param>
        /// <returns></returns>
        public ISearchPage CallSearchTask(Type searchPageType)
        {
            // If PresentationForm does not implement ISearchPage, the cast throws
            // InvalidCastException.
            return (ISearchPage)CreateTask(searchPageType); ;
        }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <returns></returns>
        public ISuggestItemForm CallSuggestItems()
        {
            // Created without the ApplicationClient argument, and not shown.
            return (ISuggestItemForm)Activator.CreateInstance(
                ActionManager.Instance.GetAssembly("ClientLibrary").
                GetType("WirelessClient.Manage.Sales.ProductSuggestItems"));
        }

        public ISearchPage CallSearchTask(string searchPageTypeFull, string assemblyName)
        {
            Type searchPageType = ActionManager.Instance.GetAssembly(assemblyName).GetType(searchPageTypeFull);
            // Goes through CreateForm, so the page's constructor receives
            // ApplicationClient.Instance and the page is shown when access is allowed.
            return (ISearchPage)CreateForm(searchPageType);
        }


        public ISearchPage CallSearchTask(string searchPageTypeFull, string assemblyName, params object[] args)
        {
            // Unlike the overload above, args are passed unchanged, no ApplicationClient is
            // prepended, and the page is not shown.
            return (ISearchPage)Activator.CreateInstance(ActionManager.Instance.GetAssembly(assemblyName).GetType(searchPageTypeFull), args);
        }

        /// <summary>
        /// Create document.
        /// </summary>
        /// <param name="documentType"></param>
        /// <returns></returns>
        public object CreateDocument(DocumentType documentType)
        {
            // Only unregistered types give null here. DocumentInfo is a struct, so a registered
            // entry is boxed and never null.
            if (_documentList[documentType] == null)
            {
                throw new ArgumentException(string.Format("document is not registered"));
            }

            DocumentInfo document = (DocumentInfo)_documentList[documentType];
            Type documentClass = ActionManager.Instance.GetAssembly(document.AssemblyName).GetType(document.ComponentTypeFullName);

            return Activator.CreateInstance(documentClass);
        }

        /// <summary>
        /// Tạo formMDI
        /// </summary>
        /// <param name="documentType"></param>
        /// <returns></returns>
        public object CreateMDIDocument(DocumentType documentType)
        {
            if (_documentList[documentType] == null)
            {
                throw new ArgumentException(string.Format("document is not registered"));
            }

            DocumentInfo document = (DocumentInfo)_documentList[documentType];
            Type documentClass = ActionManager.Instance.GetAssembly(document.AssemblyName).GetType(document.ComponentTypeFullName);
            // The registered type must derive from Form. Otherwise 'as' gives null and setting
            // MdiParent throws NullReferenceException.
            Form form = Activator.CreateInstance(documentClass) as Form;
            form.MdiParent = ApplicationClient.ApplicationMainForm;
            return form;
        }

        /// <summary>
        /// Tạo template form.
        /// </summary>
        /// <param name="templateFormType"></param>
        /// <returns></returns>
        public object CreateTemplateForm(TemplateFormType templateFormType)
        {
            // Same registration check as for documents. TemplateFormInfo is a struct, so only an
            // unregistered key gives null.
            if (_templateFormList[templateFormType] == null)
            {
                throw new ArgumentException(string.Format("template form is not registered"));
            }

            TemplateFormInfo tf = (TemplateFormInfo)_templateFormList[templateFormType];
            Type templateFormClass = ActionManager.Instance.GetAssembly(tf.AssemblyName).GetType(tf.ComponentTypeFullName);

            return Activator.CreateInstance(templateFormClass);
        }

        /// <summary>
        /// arguments choose the constructor by count and type. A null array is treated as no
        /// arguments, so the parameterless constructor is used.
        /// </summary>
        public object CreateTemplateForm(TemplateFormType templateFormType, params object[] arguments)
        {
            if (_templateFormList[templateFormType] == null)
            {
                throw new ArgumentException(string.Format("template form is not registered"));
            }

            TemplateFormInfo tf = (TemplateFormInfo)_templateFormList[templateFormType];
            Type templateFormClass = ActionManager.Instance.GetAssembly(tf.AssemblyName).GetType(tf.ComponentTypeFullName);

            return Activator.CreateInstance(templateFormClass, arguments);
        }

        #endregion
    }

    /// <summary>
    /// Lưu trữ các thông tin về Document
    /// </summary>
    struct DocumentInfo
    {
        /// <summary>
        /// Struct, so each table entry is stored boxed and copied out when read.
        /// </summary>
        public string AssemblyName;
        public string ComponentTypeFullName;

        public DocumentInfo(string assemblyName, string componentTypeFullName)
        {
            AssemblyName = assemblyName;
            ComponentTypeFullName = componentTypeFullName;
        }
    }

    /// <summary>
    /// Lưu trữ các thông tin về TemplateForm
    /// </summary>
    struct TemplateFormInfo
    {
        public string AssemblyName;
        public string ComponentTypeFullName;

        public TemplateFormInfo(string assemblyName, string componentTypeFullName)
        {
            AssemblyName = assemblyName;
            ComponentTypeFullName = componentTypeFullName;
        }
    }
}
