using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace MelreVex.Wireless.Client
{
	/// <summary>
	/// Quản lí các thao tác của hệ thống
	/// </summary>
	public class ActionManager
	{
		/// <summary>
		/// Created on first access to Instance. Building it also fills the assembly cache.
		/// </summary>
		private static ActionManager _instance;
		private ModuleInfoCollection _modules;
		private Hashtable _assemblyCash;	

		/// <summary>
		/// Khởi tạo đối tượng ActionManager mới
		/// </summary>
		private ActionManager()
		{
			_modules = new ModuleInfoCollection();
			_assemblyCash = new Hashtable();

			// Caches every assembly already loaded in the AppDomain, so GetAssembly can resolve
			// them by simple name without Assembly.Load.
			FillAssemblyCash();
		}

		/// <summary>
		/// Lấy đối tượng ActionManager singleton
		/// </summary>
		public static ActionManager Instance
		{
			get 
			{
				if (_instance == null)
				{
					_instance = new ActionManager();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Lấy các danh sách chức năng mà đã được đăng kí trong hệ thống
		/// </summary>
		public ModuleInfoCollection RegisteredModules
		{
			get { return _modules; }
		}

		/// <summary>
		/// Thiết lập mode làm việc và cấu hình các thuộc tính từ chuổi Xml tham số truyền vào.
		/// </summary>
		/// <param name="actionXml"></param>
		public void InitializeFrom(string actionXml)
		{
			RegisteredModules.Clear();

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(actionXml);

			// Loads only Module elements whose parent is an Actions element, at any depth. A
			// document with none leaves no modules registered.
			foreach(XmlNode moduleNode in xmlDoc.SelectNodes("//Actions/Module"))
			{
				RegisteredModules.Add(ModuleInfo.CreateFromXmlNode(moduleNode));
			}
			// Subscribes only to the actions registered at this point, so it must run after every
			// module has been added.
			AssignToActionEnabledChanged();
		}

		/// <summary>
		/// xử lý sự kiện thay đổi khi thuộc tính Enable của Action thay đổi phương thức sẽ được gọi
		/// </summary>
		private void AssignToActionEnabledChanged()
		{
			foreach(ActionInfo action in ActionInfoCollection.GetAllRegistertActions())
			{
				action.ActionEnabledChanged += new ActionEnabledChangedHandler (actionInfo_ActionEnabledChanged);
				action.ActionAllowedChanged +=new ActionAccesingChangedHandler(actionInfo_ActionAllowedChanged);
				action.ActionTitleChanged +=new ActionTitleChangedHandler(actionInfo_ActionTitleChanged);
			}
		}

		private void actionInfo_ActionTitleChanged(ActionInfo actionInfo, string Title)
		{
			ActionTitleChangedHandler handler = ActionTitleChanged;
			if (handler != null) handler(actionInfo, Title);
		}

		/// <summary>
		/// Tìm kiếm ActionInfo từ ActionID xác dịng
		/// </summary>
		/// <param name="actionID"></param>
		/// <returns></returns>
		public ActionInfo FindAction (string actionID)
		{
			if (actionID == null || actionID.Length == 0)
				return null;

			return ActionInfoCollection.FindAction(actionID);
		}

		/// <summary>
		/// kích hoạt sự kiện và xử lí thao tác
		/// </summary>
		/// <param name="actionID"></param>
		public void FireAction (string actionID)
		{
			// Click tracking runs on its own thread so the launch does not wait on the service.
			// Any failure there is swallowed. Tracking is sent even when the ID turns out not to
			// match a registered action.
			System.Threading.Thread thrCallService = new System.Threading.Thread(
				delegate()
			{
				try
				{
					WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Service.Contract.IServiceFacade>()
                        .ServiceOperation(c => 
					{
						c.TrackClickEvent(actionID, null);
					});
				}
				catch { }
			});
			thrCallService.Start();

			ActionInfo action = FindAction(actionID);
			if (action == null)
				return;

			// throwOnError and ignoreCase are both true, so an unknown type name throws
			// TypeLoadException instead of returning null, and the name match ignores case.
			Type launchableType = GetAssembly(action.AssemblyName).GetType(action.ComponentType, true, true);
			object launchableInstance = Activator.CreateInstance(launchableType);
			// Looks the method up by name only, so the target must be public and not overloaded,
			// or an AmbiguousMatchException follows.
			MethodInfo launchableMethod = launchableInstance.GetType().GetMethod(action.TargetMethodName);
			// Each parameter receives its declared default value. A parameter without a default
			// yields DBNull.Value, so target methods should declare defaults for all parameters. A
			// parameterless method gets an empty array.
			launchableMethod.Invoke(launchableInstance,
									launchableMethod.GetParameters() == null ? null : launchableMethod.GetParameters().Select(p => p.DefaultValue).ToArray());
		}

		/// <summary>
		/// Same launch path as the overload above, but without click tracking. parameters must
		/// match the target method's parameters in count and type.
		/// </summary>
		public void FireAction(string actionID, object[] parameters)
		{
			ActionInfo action = FindAction(actionID);
			if (action == null)
				return;
			Type launchableType = GetAssembly(action.AssemblyName).GetType(action.ComponentType, true, true);
			object launchableInstance = Activator.CreateInstance(launchableType);
			MethodInfo launchableMethod = launchableInstance.GetType().GetMethod(action.TargetMethodName);
			launchableMethod.Invoke(launchableInstance, parameters);
		}

		/// <summary>
		/// Xử lí tình huống thay đổi khi người dùng mở trạng thái Enable của Action
		/// </summary>
		public event ActionEnabledChangedHandler ActionEnabledChanged;
		public event ActionAccesingChangedHandler ActionAccesingChanged;
		public event ActionTitleChangedHandler ActionTitleChanged;

		private void actionInfo_ActionEnabledChanged(object sender, ActionEnabledChangedEventArgs e)
		{
			ActionEnabledChangedHandler handler = ActionEnabledChanged;
			if (handler != null) handler(sender, e);
		}

		#region Hashtable để lưu các assembly đẽ sử dụng

		/// <summary>
		/// Keyed by simple assembly name. A later assembly with the same name overwrites an earlier
		/// one.
		/// </summary>
		private void FillAssemblyCash()
		{
			foreach (Assembly ass in AppDomain.CurrentDomain.GetAssemblies())
			{
				System.Diagnostics.Trace.WriteLine(ass.GetName().Name);
				_assemblyCash[ass.GetName().Name] = ass;
			}
		}
		/// <summary>
		/// Loads and caches an assembly not seen at construction. If Assembly.Load throws, nothing
		/// is cached for that name.
		/// </summary>
		public Assembly GetAssembly(string assemblyName)
		{
			if (_assemblyCash[assemblyName] == null)
			{
				_assemblyCash[assemblyName] = Assembly.Load(assemblyName);
			}

			return (_assemblyCash[assemblyName] as Assembly);
		}

		#endregion

        private void actionInfo_ActionAllowedChanged(ActionInfo actionInfo)
        {
            ActionAccesingChangedHandler handler = ActionAccesingChanged;
            if (handler != null) handler(actionInfo);
        }
    }
}
