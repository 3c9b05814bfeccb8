/*
 * Holds configuration parameter values for one scope and identity, arranged in a tree of owner and
 * child contexts. Each context keeps two tables keyed by parameter name: current values being
 * edited, and a buffer snapshot that Fix copies from them and RollBack copies back. GetChanges
 * walks the tree depth-first and reports parameters whose current value differs from the buffer.
 * Reads fall through to the owner context and, at the root, to the parameter's default.
 * SetupConfigurationContext finds fields marked with EncriptedPropertyAttribute and hooks
 * PersistentBroker's load and save events, so those values are decrypted after loading and
 * encrypted before saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace cfg.core
{
    public class ConfigurationContext
    {
        public delegate bool CanChangeActiveContext();

        /// <summary>
        /// Keys are built as simple type name, a dot, then field name. A parameter counts as
        /// encrypted only when its full name equals such a key, so a name with a deeper member path
        /// never matches.
        /// </summary>
        private static readonly Dictionary<string, EncriptedPropertyAttribute> _encriptedProperties = new Dictionary<string, EncriptedPropertyAttribute>();
        /// <summary>
        /// Raw values that were loaded without encryption, keyed by parameter name. The table is
        /// shared by every context and emptied only by a root context's GetChanges.
        /// </summary>
        private static Dictionary<string, string> FieldsToUpdateDuringTheNextSave = new Dictionary<string, string>();

        private ArrayList _contextParameters;
        /// <summary>
        /// Current values keyed by parameter name. A missing key and a stored null both read as
        /// null, so both fall through to the owner or the default.
        /// </summary>
        private Hashtable _contextConfigurationObject;
        /// <summary>
        /// Baseline taken by the last Fix. Change detection compares this table with the current
        /// one.
        /// </summary>
        private Hashtable _contextBufferConfigurationObject;
        private int _contextIdentity = 0;
        private readonly ScopeType _contextScope;
        private ArrayList _childContexts;
        /// <summary>
        /// Set only by the parent's AddChildContext; null marks the root.
        /// </summary>
        private ConfigurationContext _ownerContext;

        public delegate void LocationChangeDelegate(int location);

        /// <summary>
        /// Invoked by FindContext with the searched identity at each context the search visits.
        /// </summary>
        public LocationChangeDelegate OnLocationChange;

        /// <summary>
        /// True while unencrypted values seen during loading are still waiting for a root
        /// GetChanges to send them.
        /// </summary>
        public static bool HasFieldsToUpdate()
		{
			return FieldsToUpdateDuringTheNextSave.Count > 0;
        }

        public static void SetupConfigurationContext()
        {
            SetupEncriptedProperties();
        }

        public event EventHandler ContextSaved;

        /// <summary>
        /// Raises ContextSaved. Nothing in this class calls it, so the event fires only when a
        /// caller invokes this method.
        /// </summary>
        public void OnContextSaved()
        {
            EventHandler handler = ContextSaved;
            if (handler != null) handler(this, new EventArgs());
        }

        /// <summary>
        /// The parameter list is filled once, here, from the types registered at this moment.
        /// Parameters registered later are never added to this context's list.
        /// </summary>
        private ConfigurationContext(ScopeType contextScope, int contextIdentity)
        {
            _contextScope = contextScope;
            _contextIdentity = contextIdentity;
            FillContext();
        }

        public int ContextIdentity
        {
            get { return _contextIdentity; }
        }

        /// <summary>
        /// Keeps every registered type whose scope shares at least one flag with this context's
        /// scope. The Contains check skips a type that is already in the list.
        /// </summary>
        private void FillContext()
        {
            ConfigurationParameterType[] _cfgParam = ConfigurationParameterManager.GetByScope(ContextScope);

            foreach (ConfigurationParameterType type in _cfgParam)
            {
                if (!ContextParameters.Contains(type))
                {
                    ContextParameters.Add(type);
                }
            }
        }

        private Hashtable ContextConfigurationObject
        {
            get
            {
                if (_contextConfigurationObject == null)
                {
                    _contextConfigurationObject = new Hashtable();
                }

                return _contextConfigurationObject;
            }
        }

        private Hashtable ContextBufferConfigurationObject
        {
            get
            {
                if (_contextBufferConfigurationObject == null)
                {
                    _contextBufferConfigurationObject = new Hashtable();
                }

                return _contextBufferConfigurationObject;
            }
        }

        private ArrayList ContextParameters
        {
            get
            {
                if (_contextParameters == null)
                {
                    _contextParameters = new ArrayList();
                }
                return _contextParameters;
            }
        }

        private object GetCurrentContextConfigurationParameterValue(string configurationParameterName)
        {
            return ContextConfigurationObject[configurationParameterName];
        }

        /// <summary>
        /// Plain lookup in the current table. There is no fallback to the owner or the default
        /// here.
        /// </summary>
        private object GetContextPersistentObject(ConfigurationParameterType configurationParameterType)
        {
            return ContextConfigurationObject[configurationParameterType.Name] == null ? null : ContextConfigurationObject[configurationParameterType.Name];
        }

        private void SetContextPersistentObject(ConfigurationParameterType configurationParameterType, object value)
        {
            ContextConfigurationObject[configurationParameterType.Name] = value;
        }

        private object GetContextBufferPersistentObject(ConfigurationParameterType configurationParameterType)
        {
            return ContextBufferConfigurationObject[configurationParameterType.Name];
        }

        private void SetContextBufferPersistentObject(ConfigurationParameterType configurationParameterType, object value)
        {
            ContextBufferConfigurationObject[configurationParameterType.Name] = value;
        }

        /// <summary>
        /// Both values null counts as unchanged, and exactly one null counts as changed. Otherwise
        /// Equals decides, so current 5 against buffer null is changed, while 5 against 5 is not.
        /// </summary>
        private bool IsParameterChanged(string parameterName)
        {
            object currValue = GetCurrentContextConfigurationParameterValue(parameterName);
            object bufferValue = GetConfigurationBufferParameterValue(parameterName);

            if (currValue == null && bufferValue == null) return false;
            return currValue == null || bufferValue == null || !currValue.Equals(bufferValue);
        }

        /// <summary>
        /// The three cases are checked in order. For an edited value (current "a", buffer "b",
        /// default "a") it reports Default. For an unedited value the buffer decides between
        /// Default and Current. When neither table holds anything, the value is read through the
        /// owner chain. That value is Default only at the root when it equals the default;
        /// otherwise it is Inherited.
        /// </summary>
        public ConfigurationParameterValueSourceType GetConfigurationParameterSource(ConfigurationParameterType type)
        {
            if (IsParameterChanged(type.Name))
            {
                object obj = GetCurrentContextConfigurationParameterValue(type.Name);
                return (obj != null && type.DefaultValue != null && type.DefaultValue.Equals(obj)) ? ConfigurationParameterValueSourceType.Default : ConfigurationParameterValueSourceType.Current;
            }

            object objBuffer = GetConfigurationBufferParameterValue(type.Name);
            if (objBuffer != null)
            {
                return (type.DefaultValue != null && type.DefaultValue.Equals(objBuffer)) ? ConfigurationParameterValueSourceType.Default : ConfigurationParameterValueSourceType.Current;
            }

            object objValue = GetConfigurationParameterValue(type.Name);
            return (IsTopLevelContext && (objValue != null && (type.DefaultValue != null && type.DefaultValue.Equals(objValue)))) ?
                ConfigurationParameterValueSourceType.Default : ConfigurationParameterValueSourceType.Inherited;
        }

        public ScopeType ContextScope
        {
            get
            {
                return _contextScope;
            }
        }

        private bool IsTopLevelContext
        {
            get
            {
                return _ownerContext == null;
            }
        }

        public int ContextParameterCount
        {
            get
            {
                return ContextParameters.Count;
            }
        }

        /// <summary>
        /// Returns null for a name that is unknown or outside this scope. Otherwise it returns this
        /// context's own value, else the owner's answer, else the default at the root. For example,
        /// a child with nothing stored under a root holding 10 returns 10. If the owner's scope
        /// lacks the parameter, the owner answers null.
        /// </summary>
        public object GetConfigurationParameterValue(string parameterName)
        {
            if (!IsValidForCurrentContext(parameterName))
            {
                return null;
            }

            ConfigurationParameterType type = ConfigurationParameterManager.GetByName(parameterName);
            object obj = GetContextPersistentObject(type);

            return obj != null ? obj : (IsTopLevelContext ? type.DefaultValue : OwnerContext.GetConfigurationParameterValue(parameterName));
        }

        /// <summary>
        /// Reads only this context's buffer, with no owner or default fallback.
        /// </summary>
        private object GetConfigurationBufferParameterValue(string parameterName)
        {
            if (!IsValidForCurrentContext(parameterName))
            {
                return null;
            }

            ConfigurationParameterType type = ConfigurationParameterManager.GetByName(parameterName);
            return GetContextBufferPersistentObject(type);
        }

        /// <summary>
        /// Valid when the parameter is registered and its scope flags share at least one bit with
        /// this context's scope.
        /// </summary>
        public bool IsValidForCurrentContext(string parameterName)
        {
            if (ConfigurationParameterManager.GetByName(parameterName) == null) return false;
            return (ConfigurationParameterManager.GetByName(parameterName).Scope & ContextScope) != 0;
        }

        /// <summary>
        /// Writes only the current table, so the value reads as a change until Fix runs. Names that
        /// are unknown or out of scope are ignored without error.
        /// </summary>
        public void SetConfigurationParameterValue(string parameterName, object value)
        {
            if (!IsValidForCurrentContext(parameterName))
            {
                return;
            }

            ConfigurationParameterType type = ConfigurationParameterManager.GetByName(parameterName);
            SetContextPersistentObject(type, value);
        }

        private void SetConfigurationBufferParameterValue(string parameterName, object value)
        {
            if (!IsValidForCurrentContext(parameterName))
            {
                return;
            }

            ConfigurationParameterType type = ConfigurationParameterManager.GetByName(parameterName);
            SetContextBufferPersistentObject(type, value);
        }

        public static ConfigurationContext CreateConfigurationContext(ScopeType contextScope, int contextIdentity)
        {
            return new ConfigurationContext(contextScope, contextIdentity);
        }

        /// <summary>
        /// Makes the current values of this context's own parameters the new baseline. A null
        /// current value stores a null buffer entry. Children are not touched.
        /// </summary>
        public void Fix()
        {
            foreach (ConfigurationParameterType type in ContextParameters)
            {
                SetConfigurationBufferParameterValue(type.Name, GetCurrentContextConfigurationParameterValue(type.Name));
            }
        }

        /// <summary>
        /// Restores current values from the buffer for this context only. A parameter with no
        /// buffer entry becomes null and so falls back to the owner.
        /// </summary>
        public void RollBack()
        {
            foreach (ConfigurationParameterType type in ContextParameters)
            {
                SetConfigurationParameterValue(type.Name, GetConfigurationBufferParameterValue(type.Name));
            }
        }

        internal ConfigurationContext OwnerContext
        {
            get
            {
                return _ownerContext;
            }
        }

        public ArrayList ChildContexts
        {
            get
            {
                if (_childContexts == null)
                {
                    _childContexts = new ArrayList();
                }
                return _childContexts;
            }
        }

        /// <summary>
        /// Points the child at this context and returns the child's index from ArrayList.Add.
        /// </summary>
        public int AddChildContext(ConfigurationContext context)
        {
            context._ownerContext = this;
            return ChildContexts.Add(context);
        }

        /// <summary>
        /// Builds this context's own change list, then appends the lists of its descendants in
        /// depth-first order. Returns null when nothing in the subtree changed. The buffer is not
        /// updated here, so repeated calls report the same edits until Fix runs.
        /// </summary>
        public TransportContext[] GetChanges()
        {
            TransportContext transportContext = new TransportContext();
            transportContext.Scope = ContextScope;
            transportContext.ContextIdentity = ContextIdentity;

            ArrayList changes = new ArrayList();

            foreach (ConfigurationParameterType type in ContextParameters)
            {
                object currValue = GetCurrentContextConfigurationParameterValue(type.Name);
                object bufferValue = GetConfigurationBufferParameterValue(type.Name);
                // A queued raw value is sent whether or not it changed, so it is written back
                // through BeforeRowSave and stored encrypted. The queue is keyed by name only, so
                // only a context that holds that raw value sends it.
                if (FieldsToUpdateDuringTheNextSave.ContainsKey(type.Name) &&
                    Equals(currValue, FieldsToUpdateDuringTheNextSave[type.Name]))
                {
                    changes.Add(new TransportValue(type.Name, FieldsToUpdateDuringTheNextSave[type.Name]));
                }
                else if (currValue != null || bufferValue != null)
                {
                    if (currValue == null || bufferValue == null || !currValue.Equals(bufferValue))
                    {
                        // The value sent comes from the full fallback chain. At the root, current
                        // null, buffer 7 and default 3 therefore send 3, not null.
                        changes.Add(new TransportValue(type.Name, GetConfigurationParameterValue(type.Name)));
                    }
                }
            }

            transportContext.ContextValues = (TransportValue[])changes.ToArray(typeof(TransportValue));

            TransportContext[] childContextsChanges = GetChildContextChages();

			// The queue is emptied by the root once the children have been visited, so each
			// context sends the queued names among its own parameters.
			if (IsTopLevelContext)
				FieldsToUpdateDuringTheNextSave.Clear();

            // Own list and child lists both empty means nothing to report for this subtree.
            if (transportContext.ContextValues.Length == 0)
            {
                if (childContextsChanges == null || childContextsChanges.Length == 0)
                {
                    return null;
                }
            }

            ArrayList transportContexts = new ArrayList();

            if (transportContext.ContextValues.Length != 0)
            {
                transportContexts.Add(transportContext);
            }

            if (childContextsChanges != null && childContextsChanges.Length != 0)
            {
                transportContexts.AddRange(childContextsChanges);
            }

            return (TransportContext[])transportContexts.ToArray(typeof(TransportContext));
        }

        /// <summary>
        /// Returns null both when there are no children and when none of them reports a change.
        /// Each child's list already includes its own descendants.
        /// </summary>
        public TransportContext[] GetChildContextChages()
        {
            if (ChildContexts.Count == 0)
            {
                return null;
            }

            ArrayList _changes = new ArrayList();

            foreach (ConfigurationContext cContext in ChildContexts)
            {
                TransportContext[] arrChanges = cContext.GetChanges();
                if (arrChanges != null)
                { _changes.AddRange(arrChanges); }
            }

            return _changes.Count == 0 ? null : (TransportContext[])_changes.ToArray(typeof(TransportContext));
        }

        /// <summary>
        /// Preorder search that returns the first context whose identity matches. This context's
        /// OnLocationChange fires before the comparison, and each child's search fires that child's
        /// own handler.
        /// </summary>
        public ConfigurationContext FindContext(int contextIdentity)
        {
            if (OnLocationChange != null) OnLocationChange(contextIdentity);
            if (ContextIdentity.Equals(contextIdentity)) return this;
            if (ChildContexts.Count != 0)
            {
                foreach (ConfigurationContext context in ChildContexts)
                {
                    if (context.FindContext(contextIdentity) != null)
                        return context.FindContext(contextIdentity);
                }
            }

            return null;
        }

        /// <summary>
        /// Clears children recursively, then drops every child except the last one that returned
        /// false. A child returns false when it has the identity or keeps a matching descendant.
        /// Every context visited loses its values. For example, root 1 with children 2 and 3 and
        /// Clear(3): child 2 returns true and is removed, child 3 is kept, and the root returns
        /// false.
        /// </summary>
        public bool Clear(int contextIdenitity)
        {
            ConfigurationContext ctx = null;
            bool result;
            foreach (ConfigurationContext childContext in ChildContexts)
            {
                if (!childContext.Clear(contextIdenitity))
                    ctx = childContext;
            }

            result = true;

            // Iterates a copy because Remove changes the list being walked.
            foreach (ConfigurationContext childContext in (ConfigurationContext[])ChildContexts.ToArray(typeof(ConfigurationContext)))
            {
                if (childContext == ctx)
                {
                    result = false;
                }
                else
                {
                    ChildContexts.Remove(childContext);
                }
            }

            // Emptying both tables and then running Fix leaves null baselines, so GetChanges
            // reports nothing for this context afterwards.
            ContextConfigurationObject.Clear();
            ContextBufferConfigurationObject.Clear();
            Fix();

            // A context that has the requested identity also reports false, which makes its parent
            // keep it.
            if ((ContextIdentity.Equals(contextIdenitity) && result))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The handlers match on the transport value's name and replace the value with the string
        /// result. A non-string value is passed through ToString first.
        /// </summary>
        private static void SetupEncriptedProperties()
        {
            EnumerateEncryptedProperties();

            PersistentBroker.AfterRowLoad += (string name, ref object value) =>
            {
                if (IsEncriptedProperty(name))
                    value = TryDecrypt(name, value.ToString());
            };

            PersistentBroker.BeforeRowSave += (string name, ref object value) =>
            {
                if (IsEncriptedProperty(name))
                    value = TryEncrypt(name, value.ToString());
            };
        }

        /// <summary>
        /// Scans public fields of every type in all loaded assemblies. Properties are not scanned.
        /// Two types with the same simple name and field name produce the same key, and
        /// Dictionary.Add throws on that duplicate.
        /// </summary>
        private static void EnumerateEncryptedProperties()
        {
            _encriptedProperties.Clear();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (var type in TypeManager.LoadableTypes(assembly))
                {
                    foreach (var member in type.GetFields())
                    {
                        var encript = ((EncriptedPropertyAttribute)member.GetCustomAttributes(typeof(EncriptedPropertyAttribute), true)
                            .FirstOrDefault());
                        if (encript != null)
                        {
                            _encriptedProperties.Add(type.Name + "." + member.Name, encript);
                        }
                    }
                }
            }
        }

        private static bool IsEncriptedProperty(string typeName)
        {
            return _encriptedProperties.ContainsKey(typeName);
        }

        private static string TryEncrypt(string typeName, string value)
        {
            return _encriptedProperties[typeName].Encrypt(value);
        }

        /// <summary>
        /// A value the attribute does not recognise as encrypted is queued under its name, and the
        /// first such value per name wins. Decryption still runs on it. GetChanges later resends
        /// the queued value from any context whose current value equals it, so BeforeRowSave stores
        /// it encrypted.
        /// </summary>
        private static string TryDecrypt(string typeName, string value)
        {

            if (!EncriptedPropertyAttribute.IsValueEncripted(value))
            {
                if (!FieldsToUpdateDuringTheNextSave.ContainsKey(typeName))
                {
                    FieldsToUpdateDuringTheNextSave.Add(typeName, value);
                }
            }

            return _encriptedProperties[typeName].Decrypt(value);
        }

        /// <summary>
        /// Reads the local file directly and returns the raw Value text of the first row whose Name
        /// matches exactly. That text is not decrypted and not filtered by context identity. A
        /// missing file or no match gives an empty string, and a null name is searched as empty.
        /// </summary>
        public string GetXmlConfigurationParamaterValue(string name)
        {
            string returnValue = string.Empty;
            XmlDocument doc = new XmlDocument();

            if (!File.Exists(MelreVex.Configuration.Core.UIP.ConfigurationExplorerConfig.LocalFilePath))
            {
                return returnValue;
            }

            doc.Load(MelreVex.Configuration.Core.UIP.ConfigurationExplorerConfig.LocalFilePath);

            string searchName = name ?? string.Empty;
            // FileStorageBroker.Save writes a plain DataSet, whose default name is NewDataSet, so
            // stored rows sit at this path.
            foreach (XmlNode node in doc.SelectNodes("/NewDataSet/TransportValue"))
            {
                XmlNode nameNode = node.SelectSingleNode("Name");
                XmlNode valueNode = node.SelectSingleNode("Value");
                // The comparison is case-sensitive, unlike the case-insensitive name lookup in
                // ConfigurationParameterManager.
                if (nameNode != null && valueNode != null && nameNode.InnerText == searchName)
                {
                    returnValue = valueNode.InnerText;
                    break;
                }
            }

            return returnValue;
        }
    }
}
