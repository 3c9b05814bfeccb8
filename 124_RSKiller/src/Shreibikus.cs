using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;



namespace RSKiller
{
	#region ShreibikusListener

	/// <summary>
	/// ServerProxy 
	/// </summary>
	public class ServerProxy : RealProxy
	{
		private string _objectUri;
		
		internal ServerProxy(Type type, string objectUri) : base(type) 
		{
			_objectUri = objectUri;
		}
		private const int ConnectionFailErrorCode = 10061;
		private const int NoSuchHostErrorCode = 11001;
		
		/// <summary>
		/// Overrides Invoke
		/// </summary>
		/// <param name="msg"></param>
		/// <returns></returns>
		public override IMessage Invoke(IMessage msg)
		{
			string objectURI;
			// The object URI set in the constructor overrides whatever URI the message carries, so
			// every call goes to the same endpoint.
			msg.Properties["__Uri"] = _objectUri;			
			//因为在CAO实践下, 有ActivationURL的UrlAttribute会改写NamedProperty 'uri'			
			IMessageSink messageSink = CreateMessageSink(_objectUri, null, out objectURI);
			// A new sink is created for every call, and the call blocks until the reply arrives.
			return messageSink.SyncProcessMessage(msg);
		}
		
		internal IMessageSink CreateMessageSink(string url, object remoteChannelData,
			out string objectURI) {
			return GetSender().CreateMessageSink(url, remoteChannelData, out objectURI);
		}

		private IChannelSender GetSender() {
			// This assumes the first registered channel can send. With no channels registered this
			// throws an index error, and a receive-only first channel fails the cast.
			return (IChannelSender)ChannelServices.RegisteredChannels[0];
		}


	}


	/// <summary>
	/// the event param to shreibikus writing
	/// </summary>
	public class ShreibikusListenerEventArgs : EventArgs
	{
		private readonly object _message;
		public ShreibikusListenerEventArgs(object message)
		{
			_message = message;
		}

		public object Message
		{
			get
			{
				return _message;
			}
		}
	}

	/// <summary>
	/// the event delegation
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="args"></param>
	public delegate void ShreibikusListenerWritingHandler(object sender,ShreibikusListenerEventArgs args);

	public interface IShreibikusListener
	{
		/// <summary>
		/// register a event handler to response to the event:"Writing..."
		/// </summary>
		event ShreibikusListenerWritingHandler ShreibikusListenerWriting;
	}

	/// <summary>
	/// ShreibikusListener
	/// </summary>	
	public class ShreibikusListener : System.Diagnostics.TextWriterTraceListener, IShreibikusListener
	{
		private ShreibikusListenerWritingHandler ShreibikusListenerWritingEvent;
		/// <summary>
		/// Occours before writing.
		/// </summary>
		public event ShreibikusListenerWritingHandler ShreibikusListenerWriting
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				ShreibikusListenerWritingEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				ShreibikusListenerWritingEvent -= value;
			}
		}

		readonly string _log_file_name =string.Empty;
		private static StreamWriter stream;
		public ShreibikusListener(string fileName)
		{
			_log_file_name = fileName;
			// The name gets a second-resolution timestamp, as in "run" becoming "run.ddMMyy
			// HHmmss.log". Two listeners created in the same second share a file, which LoadData
			// then appends to.
			_log_file_name = string.Format("{0}.{1}.log",_log_file_name,DateTime.Now.ToString("ddMMyy HHmmss"));
			LoadData(_log_file_name);
			base.Writer = stream;
		}

		private void LoadData(string fileName)
		{		
			if(File.Exists(fileName))
				stream = File.AppendText(fileName);
			else
				stream = File.CreateText(fileName);
		}
	
		/// <summary>
		/// Writes the error into file.
		/// </summary>
		/// <param name="o">error object</param>
		public override void Write(object o)
		{
			object retValue =o;
			if(o is Exception)
			{
				//drops the System.Reflection.TargetInvocationException.
				retValue = GetRealException((Exception)o);
				// Only the message is logged, so the stack trace is not in the file.
				base.Write(string.Format("ERROR:{0}",((Exception)retValue).Message));
			}
			else				
				base.Write(retValue);
			base.Write(Environment.NewLine);
			// Flushing after every entry keeps the log complete if the process ends abruptly.
			base.Flush();
			// Handlers receive the unwrapped exception, not the original wrapper.
			OnWritre(retValue);
		}

		private static Exception GetRealException(Exception srcException)
		{
			Debug.Assert(srcException!=null);
			if((srcException is System.Reflection.TargetInvocationException)
				||(srcException is System.Reflection.TargetException))
			{
				// Only one level is unwrapped. A wrapper with no inner exception is returned as
				// is.
				if(srcException.InnerException!=null)
					return srcException.InnerException;
			}
			return srcException;
		}

		/// <summary>
		/// Ons the writre.
		/// </summary>
		/// <param name="messageObj">The message obj.</param>
		private void OnWritre(object messageObj)
		{
			// Copying to a local keeps a handler removed on another thread from nulling the field
			// between the check and the call.
			ShreibikusListenerWritingHandler handler = ShreibikusListenerWritingEvent;
			if(handler!=null)
				handler(this,new ShreibikusListenerEventArgs(messageObj));
		}

	}

	#endregion

	#region Shreibikus

	/// <summary>
	/// TrafficItem
	/// </summary>
	public class TrafficItem
	{
		private StringBuilder _originalMessage;
		private StringBuilder _currentMessage;
	
		public TrafficItem(string messageText)
		{
			_originalMessage = new StringBuilder(messageText);
			Reset();
		}

		public void Reset()
		{
			// This rebuilds from the untouched original, so placeholders are present again for the
			// next loop's values.
			_currentMessage = new StringBuilder(_originalMessage.ToString());
		}

		public bool HasVariables
		{
			get
			{
				// The original text is re-scanned on every access.
				return (VariableHelper.GetVariables(_originalMessage.ToString()).Count >0);
			}
		}

		public void SetVariableValue(string variable, string newValue)
		{
			// The name is upper-cased but Replace is case-sensitive. For example, "userId"
			// replaces "[@@USERID@@]" but leaves "[@@userId@@]" untouched.
			string strFullName = string.Format("[@@{0}@@]",variable.ToUpper());
			_currentMessage.Replace(strFullName,newValue);
		}

		public RSKiller.Runtime.Remoting.Channels.RemoteMethodDescription GetRMD()
		{
			return RSKiller.Runtime.Remoting.Channels.RemoteMethodDescription.Create(this._currentMessage.ToString());
		}
	}

	/// <summary>
	/// TrafficItemCollection
	/// </summary>
	public class TrafficItemCollection : ICollection
	{
		private ArrayList _internalList;
		internal TrafficItemCollection()
		{
			_internalList = ArrayList.Synchronized(new ArrayList());
		}

		private void AddMessage(string message)
		{
			_internalList.Add(new TrafficItem(message));
		}

		public TrafficItem this[int index]
		{
			get
			{
				return (TrafficItem)_internalList[index];
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {return _internalList.GetEnumerator();}
		bool System.Collections.ICollection.IsSynchronized {get {return _internalList.IsSynchronized;}}
		public int Count {get {return _internalList.Count;}}
		void System.Collections.ICollection.CopyTo(Array array, int index){}
		object System.Collections.ICollection.SyncRoot {get {return _internalList.SyncRoot;}}

		public void Reset()
		{
			foreach(TrafficItem item in this)
				item.Reset();
		}

		public void SetVariableValue(string variableName, string value)
		{
			foreach(TrafficItem item in this)
				item.SetVariableValue(variableName,value);
		}
		/// <summary>
		/// Creates the specified content.
		/// </summary>
		/// <param name="content">The content.</param>
		/// <returns></returns>
		public static TrafficItemCollection Create(string content)
		{
			TrafficItemCollection toRet = new TrafficItemCollection();
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs and entities are not fetched.
				doc.XmlResolver = null;
				doc.LoadXml(content);
				// Every child element of any Messages element becomes one traffic item. On a parse
				// error the error is traced and an empty collection is returned.
				XmlNodeList nodelist = doc.DocumentElement.SelectNodes("//Messages/*");
				foreach (XmlNode node in nodelist)
					toRet.AddMessage(node.OuterXml);

			}
			catch(Exception error)
			{
				Trace.Write(error);
			}
			return toRet;
		}
	}

	/// <summary>
	/// TrafficReader
	/// </summary>
	public class TrafficReader : Component
	{
		private string _trafficFileName;
		private int _messageCount;
		private TrafficItemCollection _trafficItems;
		private VariableManager _variableManager;

		static Regex _regex = new Regex(@"\w+://[^:]+:\d+",RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
		public TrafficReader(string fileName)
		{
			_trafficFileName = fileName;
			_initialize();
		}
	
		private void _initialize()
		{

			//initialize trafic.
			string strFileContent = string.Empty;
			// The encoding is taken from a byte order mark when one is present.
			using (StreamReader stream = new StreamReader(_trafficFileName,true))
			{
				strFileContent = stream.ReadToEnd();
			}

			//create cache.
			_trafficItems =TrafficItemCollection.Create(strFileContent);
			//cache the variable.
			_variableManager = VariableManager.Create(strFileContent);


		}

		public int MessageCount
		{
			get
			{
				return _trafficItems.Count;
			}
		}

		/// <summary>
		/// Generators advance before the items are reset, then each variable gets exactly one value
		/// per loop. Every message in that loop therefore shares the same value for a given
		/// variable.
		/// </summary>
		public void BeginLoop()
		{
			_variableManager.BeginLoop();
			string[] variables = _variableManager.GetVaribleNames();
			//重置替换集合，
			_trafficItems.Reset();
			foreach(string variableName in variables )
			{
				_trafficItems.SetVariableValue(variableName,_variableManager.GetGenerateValue(variableName));
			}			
		}
	
		public RSKiller.Runtime.Remoting.Channels.RemoteMethodDescription GetRMD(int index,CrazyUserDescription cud)
		{
			// A new description is parsed from the current text on each call.
			RSKiller.Runtime.Remoting.Channels.RemoteMethodDescription rmd = _trafficItems[index].GetRMD();
			rmd.URI = _regex.Replace(rmd.URI,Config.BusinessServiceURL);
			// When logon is enabled, cud must be non-null.
			if(!Config.DisableLogon)
				cud.LogonService.SetMessageContext(rmd.RequestMethodCall);
			return rmd;
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}
	}

	public class VariableManager
	{
		Hashtable _variables;		
		private VariableManager()
		{
			_variables = new Hashtable();
		}

		public string GetGenerateValue(string variable)
		{
			// An unknown name yields null here and throws on the call.
			return ((IVariableValueGenerator)_variables[variable]).GetNextValue();
		}

		public void BeginLoop()
		{
			foreach(DictionaryEntry entry in _variables)
				((IVariableValueGenerator)entry.Value).BeginLoop();
		}

		public string[] GetVaribleNames()
		{
			ArrayList arr = new ArrayList();
			foreach(DictionaryEntry entry in _variables)
				arr.Add(entry.Key);
			return (string[])arr.ToArray(typeof(string));
		}

		public static VariableManager Create(string content)
		{
			VariableManager toRet = new VariableManager();
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(content);
				// On a parse error the manager comes back with no variables, so loops substitute
				// nothing.
				XmlNodeList nodelist = doc.DocumentElement.SelectNodes("//Variables/Variable");
				foreach (XmlNode node in nodelist)
				{			
					string strVarName = node.SelectSingleNode(@"./@name").InnerXml;
					string strValueGeneratorClass = node.SelectSingleNode(@"./@type").InnerXml;
					
					// Lookup ignores case and throws on an unknown type; the catch below logs
					// that.
					Type type = Type.GetType(strValueGeneratorClass,true,true);

					IVariableValueGenerator valueGenerator = Activator.CreateInstance(type) as IVariableValueGenerator;
					
					// The generator is stored before Initialize runs. A failure there ends the
					// loop and skips every later variable, but the variables already read are
					// kept. A duplicate name replaces the earlier entry.
					toRet._variables[strVarName] = valueGenerator;
					
					valueGenerator.Initialize(node);
				}

			}
			catch(Exception error)
			{
				Trace.Write(error);
			}
			return toRet;
		}		
	}


	public interface IVariableValueGenerator
	{
		void Initialize(System.Xml.XmlNode variableXmlNode);
		void BeginTest();
		void BeginLoop();
		string GetNextValue();
	}

	public abstract class VariableValueGeneratorBase : IVariableValueGenerator
	{
		private XmlNode _variableNode;
		public VariableValueGeneratorBase()
		{
			_variableNode = null;
		}

		public void Initialize(System.Xml.XmlNode variableXmlNode)
		{
			_variableNode = variableXmlNode;
			OnInitialized();
		}

		public XmlNode VariableNode
		{
			get
			{
				return _variableNode;
			}
		}

		protected virtual void OnInitialized()
		{		
		}

		public virtual void BeginTest()
		{
		}

		public virtual void BeginLoop()
		{
		}

		public virtual string GetNextValue()
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// VariableHelper
	/// </summary>
	public sealed class VariableHelper
	{		
		private const string key_VARIABLE_NAME="VARIABLE_NAME";
		private static Regex _regexVariable = new Regex(string.Format(@"\[\@\@(?<{0}>(\w+\d+)|(\w+))\@\@\]",key_VARIABLE_NAME),RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);		

		private VariableHelper()			
		{			
		}

		public static System.Collections.Specialized.StringCollection GetVariables(string inputText)
		{
			System.Collections.Specialized.StringCollection toRet = new System.Collections.Specialized.StringCollection();
			//通过正则表达式获取所有的变量
			MatchCollection collection = _regexVariable.Matches(inputText);
			foreach(Match matchvariable in collection)
				//真的是变量，将这些变量添加到列表中
				if(matchvariable.Groups[key_VARIABLE_NAME] != null)	
					toRet.Add(matchvariable.Groups[key_VARIABLE_NAME].Value);
			return toRet;
		}

		public static string GetFullVariableName(string str)
		{
			// Unlike SetVariableValue, this does not upper-case the name.
			return string.Format("[@@{0}@@]",str);
		}
		
	}

	#endregion

	#region Statictics


	/// <summary>
	/// ShreibikusListenerNavigator.
	/// </summary>
	public class ShreibikusListenerNavigator : System.Windows.Forms.UserControl
	{
		private const int LVM_FIRST             = 0x1000;
		private const int LVM_SCROLL			= (LVM_FIRST + 20);

		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessageA")]
		private static extern IntPtr SendMessage (IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ListView messageListView;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem miClearAll;
		private System.ComponentModel.Container components = null;

		public ShreibikusListenerNavigator()
		{
			InitializeComponent();
		}

		#region "Disposing"


		/// <summary>
		/// disposing.
		/// </summary>
		/// <param name="disposing">disposing flag,true for the disposed() invoked,false for the finialized() invoked.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		///List view control.
		/// </summary>
		private void InitializeComponent()
		{
			this.messageListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.miClearAll = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// messageListView
			// 
			this.messageListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeader1});
			this.messageListView.ContextMenu = this.contextMenu1;
			this.messageListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.messageListView.GridLines = true;
			this.messageListView.Location = new System.Drawing.Point(0, 0);
			this.messageListView.MultiSelect = false;
			this.messageListView.Name = "messageListView";
			this.messageListView.Size = new System.Drawing.Size(400, 224);
			this.messageListView.TabIndex = 0;
			this.messageListView.View = System.Windows.Forms.View.Details;
			this.messageListView.Resize += new System.EventHandler(this.exceptionListView_Resize);
			this.messageListView.DoubleClick += new System.EventHandler(this.messageListView_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Messages";
			this.columnHeader1.Width = 341;
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.miClearAll});
			// 
			// miClearAll
			// 
			this.miClearAll.Index = 0;
			this.miClearAll.Text = "Clear All";
			this.miClearAll.Click += new System.EventHandler(this.miClearAll_Click);
			// 
			// ShreibikusListenerNavigator
			// 
			this.Controls.Add(this.messageListView);
			this.Name = "ShreibikusListenerNavigator";
			this.Size = new System.Drawing.Size(400, 224);
			this.ResumeLayout(false);

		}
		#endregion

		private void exceptionListView_Resize(object sender, System.EventArgs e)
		{
			// Four pixels are taken off so the single column fits inside the control's borders.
			this.messageListView.Columns[0].Width=this.messageListView.Width -4;
		}
		
		#region Property Event			

		/// <summary>
		/// Add items to the list view.
		/// </summary>
		/// <param name="message">command.Execute() result.</param>
		public void AddItems(object message)
		{
			ListViewItem item = new ListViewItem(message.ToString());
			item.Tag = message;
			if(message is Exception)
			{
				item.ForeColor = Color.Red;
				item.Text =((Exception)message).Message;
			}
			//throw away the items on over 100.
			if(messageListView.Items.Count>100)
				messageListView.Items.RemoveAt(0);
			messageListView.Items.Add(item);
			//ensures that the item is displayed.
			try
			{
				// This scrolls by the item index times 16 pixels, which assumes rows about 16
				// pixels high. Any failure is ignored.
				SendMessage(this.messageListView.Handle, LVM_SCROLL, new IntPtr( 0 ), new IntPtr(item.Index* 16 ) );
			}
			catch(Exception error)
			{error=error;}
		}


		#endregion

		private void messageListView_DoubleClick(object sender, System.EventArgs e)
		{
			if(messageListView.SelectedItems.Count!= 0 && messageListView.SelectedItems[0].Tag!=null)				
			{
				// For an exception, ToString includes the stack trace that the list text leaves
				// out.
				ExceptionViewer viewer = new ExceptionViewer(messageListView.SelectedItems[0].Tag.ToString());
				viewer.ShowDialog();
			}		
		}
		
		private void miClearAll_Click(object sender, System.EventArgs e)
		{
			messageListView.Items.Clear();
		}
		
	}
	#endregion
}
