/*
 * Keeps four configuration contexts: terminal, company, user, and an active one picked from the
 * company context's tree. Parameter reads and writes go to one of them according to the flags in
 * the parameter type's Scope. Terminal values are loaded from and saved through FileStorageBroker.
 * Company and user values go through RemoteBroker only when the static IsConnected hook reports a
 * connection. SetActiveContext pulls a chain of contexts from the server and grafts the missing
 * nodes under CompanyContext. Save writes pending changes and then calls Fix, and static hooks and
 * events notify the UI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using cfg.core;

namespace wireless.exchange.Configuration {
    public class ConfigurationEnvironment : Component, IListSource {
        /// <summary>
        /// The host sets these static hooks, and every instance shares them; a null IsConnected
        /// counts as disconnected.
        /// </summary>
        public delegate bool IsConnectedDelegate();
        public static IsConnectedDelegate IsConnected;
        public delegate bool IsAccessAllowedDelegate(string signature);
        public static IsAccessAllowedDelegate IsAccessAllowed;
        public delegate void EnvirounmentChangedDelegate();
        public static EnvirounmentChangedDelegate EnvironmentChanged;
        /// <summary>
        /// Called by Save only when company or user changes exist; it chooses the propagator type
        /// and can set cancel to abort the save.
        /// </summary>
        public PropageteTypeHandler GetPropageteTypeHandler;
        public delegate PropagatorType PropageteTypeHandler(ref bool cancel);

        #region Fields
        /// <summary>
        /// Created lazily on the first Instance read; CreateEnvironment builds separate instances
        /// that do not share its contexts or events.
        /// </summary>
        private static ConfigurationEnvironment _instance;
        private ConfigurationContext _terminalContext;
        private ConfigurationContext _companyContext;
        private ConfigurationContext _userContext;
        /// <summary>
        /// Null means no context has been chosen, and ActiveContext then falls back to
        /// CompanyContext; ReloadData resets it to null on purpose.
        /// </summary>
        private ConfigurationContext _activeContext;

        /// <summary>
        /// Save resets this to Standard on every call and stores the handler's choice only when
        /// server-side changes are found.
        /// </summary>
        private PropagatorType _LastPropogatorType;

        private ConfigurationEnvironmentDataManager _dataManager;
        #endregion
        #region Constructors
        private ConfigurationEnvironment() {
        }
        #endregion
        #region Properties
        public static ConfigurationEnvironment Instance {
            get {
                if (_instance == null) {
                    _instance = new ConfigurationEnvironment();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Created on first access with identity 0, like the company and user contexts.
        /// </summary>
        public ConfigurationContext TerminalContext {
            get {
                if (_terminalContext == null) {
                    _terminalContext = ConfigurationContext.CreateConfigurationContext(ScopeType.Terminal, 0);
                }
                return _terminalContext;
            }
        }

        public ConfigurationContext CompanyContext {
            get {
                if (_companyContext == null) {
                    _companyContext = ConfigurationContext.CreateConfigurationContext(ScopeType.Department, 0);
                }
                return _companyContext;
            }
        }

        public ConfigurationContext UserContext {
            get {
                if (_userContext == null) {
                    _userContext = ConfigurationContext.CreateConfigurationContext(ScopeType.User, 0);
                }
                return _userContext;
            }
        }

        /// <summary>
        /// Caches CompanyContext as the active context when none has been set.
        /// </summary>
        public ConfigurationContext ActiveContext {
            get {
                if (_activeContext == null) {
                    _activeContext = CompanyContext;
                }

                return _activeContext;
            }
        }

        public PropagatorType LastPropogatorType {
            get {
                return _LastPropogatorType;
            }
            set {
                _LastPropogatorType = value;
            }
        }
        #endregion

        /// <summary>
        /// Returns a new array sorted by descending Order, e.g. Orders 1, 3, 2 become 3, 2, 1. The
        /// walk in SetActiveContext attaches each missing entry under the one before it, so it
        /// relies on this order listing every context ahead of those nested below it.
        /// </summary>
        private TransportContext[] GroupResult(TransportContext[] input) {
            ArrayList arrayList = new ArrayList(input);
            arrayList.Sort(new ConfigurationContextComparer());
            return (TransportContext[])arrayList.ToArray(typeof(TransportContext));
        }

        #region Methods
        /// <summary>
        /// When the identity already exists in the tree, it only switches the active context.
        /// Otherwise it needs a connection: when disconnected it returns silently, with no event
        /// and no change. Loaded entries are matched or created one level at a time, starting from
        /// CompanyContext.
        /// </summary>
        public void SetActiveContext(int contextIdentity) {
            if (CompanyContext.FindContext(contextIdentity) != null) {
                _activeContext = CompanyContext.FindContext(contextIdentity);
                OnActiveContextChanged(contextIdentity);
                return;
            }

            if (IsConnected == null || !IsConnected.Invoke())
                return;
                
            TransportContext[] transportContexts = RemoteBroker.Load(contextIdentity);
            if (transportContexts != null) {
                transportContexts = GroupResult(transportContexts);
                ConfigurationContext currentConfigurationContext = CompanyContext;
                foreach (TransportContext transportContext in transportContexts) {
                    // An existing node is only descended into; its values are overwritten only
                    // when it is the company root itself.
                    if (currentConfigurationContext.FindContext(transportContext.ContextIdentity) != null) {
                        currentConfigurationContext = currentConfigurationContext.FindContext(transportContext.ContextIdentity);
                        if (transportContext.ContextIdentity.Equals(CompanyContext.ContextIdentity)) {
                            foreach (TransportValue tv in transportContext.ContextValues) {
                                currentConfigurationContext.SetConfigurationParameterValue(tv.Name, tv.Value);
                            }
                            currentConfigurationContext.Fix();
                        }

                    } else {
                        // A missing node is created with both Company and Department flags,
                        // attached under the current node, filled, and fixed before the walk goes
                        // deeper.
                        ConfigurationContext newContext = ConfigurationContext.CreateConfigurationContext(
                            ScopeType.Company | ScopeType.Department, transportContext.ContextIdentity);
                        currentConfigurationContext.AddChildContext(newContext);
                        currentConfigurationContext = newContext;
                        if (transportContext.ContextValues.Length != 0) {
                            foreach (TransportValue tv in transportContext.ContextValues) {
                                currentConfigurationContext.SetConfigurationParameterValue(tv.Name, tv.Value);
                            }
                        }
                        currentConfigurationContext.Fix();
                    }
                }
                // This is null if the loaded chain did not contain the identity; ActiveContext
                // then falls back to CompanyContext.
                _activeContext = CompanyContext.FindContext(contextIdentity);
            }

            // Raised even when the server returned null and nothing changed.
            OnActiveContextChanged(contextIdentity);
        }
        /// <summary>
        /// With forceOverride it skips the shortcut for an already-present context and overwrites
        /// the values of every existing node in the chain, not just the root. ReloadData uses it
        /// this way after clearing.
        /// </summary>
        private void SetActiveContext(int contextIdentity, bool forceOverride) {
            if (CompanyContext.FindContext(contextIdentity) != null && !forceOverride) {
                _activeContext = CompanyContext.FindContext(contextIdentity);
                OnActiveContextChanged(contextIdentity);
                return;
            }
            if (IsConnected == null || !IsConnected.Invoke())
                return;

            TransportContext[] transportContexts = RemoteBroker.Load(contextIdentity);
            if (transportContexts != null) {
                transportContexts = GroupResult(transportContexts);
                ConfigurationContext currentConfigurationContext = CompanyContext;
                foreach (TransportContext transportContext in transportContexts) {
                    if (currentConfigurationContext.FindContext(transportContext.ContextIdentity) != null) {
                        currentConfigurationContext = currentConfigurationContext.FindContext(transportContext.ContextIdentity);
                        if (forceOverride) {
                            foreach (TransportValue tv in transportContext.ContextValues) {
                                currentConfigurationContext.SetConfigurationParameterValue(tv.Name, tv.Value);
                            }
                            currentConfigurationContext.Fix();
                        }
                    } else {
                        ConfigurationContext newContext = ConfigurationContext.CreateConfigurationContext(
                            ScopeType.Company | ScopeType.Department, transportContext.ContextIdentity);
                        currentConfigurationContext.AddChildContext(newContext);
                        currentConfigurationContext = newContext;
                        if (transportContext.ContextValues.Length != 0) {
                            foreach (TransportValue tv in transportContext.ContextValues) {
                                currentConfigurationContext.SetConfigurationParameterValue(tv.Name, tv.Value);
                            }
                        }
                        currentConfigurationContext.Fix();
                    }
                }
                _activeContext = CompanyContext.FindContext(contextIdentity);
            }

            OnActiveContextChanged(contextIdentity);
        }
 
        /// <summary>
        /// Flags are tested in a fixed order (Company, Department, Terminal, User), and the first
        /// match wins. So a type scoped Company|Department reads from ActiveContext, and a type
        /// with none of these flags reports Default.
        /// </summary>
        public ConfigurationParameterValueSourceType GetConfigurationParameterSource(ConfigurationParameterType type) {
            if ((type.Scope & ScopeType.Company) != 0) {
                return ActiveContext.GetConfigurationParameterSource(type);
            }
            if ((type.Scope & ScopeType.Department) != 0) {
                return CompanyContext.GetConfigurationParameterSource(type);
            }
            if ((type.Scope & ScopeType.Terminal) != 0) {
                return TerminalContext.GetConfigurationParameterSource(type);
            }
            if ((type.Scope & ScopeType.User) != 0) {
                return UserContext.GetConfigurationParameterSource(type);
            }

            return ConfigurationParameterValueSourceType.Default;
        }

        /// <summary>
        /// A null type queries ActiveContext for the literal name "&lt;Null&gt;" instead of
        /// throwing. A scope with none of the four flags throws ArgumentOutOfRangeException. The
        /// precedence is the same as in GetConfigurationParameterSource.
        /// </summary>
        public object GetConfigurationParameter(ConfigurationParameterType type) {
            if (type == null)
                return ActiveContext.GetConfigurationParameterValue("<Null>");

            if ((type.Scope & ScopeType.Company) != 0)
                return ActiveContext.GetConfigurationParameterValue(type.Name);
            if ((type.Scope & ScopeType.Department) != 0)
                return CompanyContext.GetConfigurationParameterValue(type.Name);
            if ((type.Scope & ScopeType.Terminal) != 0)
                return TerminalContext.GetConfigurationParameterValue(type.Name);
            if ((type.Scope & ScopeType.User) != 0)
                return UserContext.GetConfigurationParameterValue(type.Name);

            throw new ArgumentOutOfRangeException("Unknown Context");
        }

        //хак для окна настроек - показ/скрытие страниц в ConfigurationForm
        public event EventHandler ConfigPageChanged;
        /// <summary>
        /// Handlers can tell the phase apart only by the sender: it is null when before is true and
        /// this otherwise.
        /// </summary>
        public void OnConfigPageChanged(bool before) {
            EventHandler handler = this.ConfigPageChanged;
            if (handler != null) handler(before ? null : this, new EventArgs());
        }

        //хак для всех форм - обработка изменений Configuration Environment 
        public event EventHandler StateChanged;
        private void OnStateChanged() {
            EventHandler handler = this.StateChanged;
            if (handler != null) handler(this, new EventArgs());
        }


        public event EventHandler ActiveContextChanged;

        /// <summary>
        /// The sender is the boxed context identity, not this, so handlers must read the identity
        /// from sender.
        /// </summary>
        private void OnActiveContextChanged(int SelectedIdentity) {
            EventHandler handler = this.ActiveContextChanged;
            if (handler != null) handler(SelectedIdentity, new EventArgs());
        }

        public delegate bool CanChangeActiveContext();
        public event CanChangeActiveContext OnCanChangeActiveContext;
        /// <summary>
        /// Returns true with no subscribers; with several subscribers, the multicast call returns
        /// only the last handler's result.
        /// </summary>
        public bool IsCanChangeActiveContext() {
            CanChangeActiveContext handler = this.OnCanChangeActiveContext;
            if (handler == null) return true;
            return handler();
        }

        /// <summary>
        /// Uses the same scope precedence as the getter and raises StateChanged after each write.
        /// Unlike the getter, a null type throws NullReferenceException here.
        /// </summary>
        public void SetConfigurationParameter(ConfigurationParameterType type, object value) {
            if ((type.Scope & ScopeType.Company) != 0) {
                ActiveContext.SetConfigurationParameterValue(type.Name, value);
                OnStateChanged();
                return;
            }
            if ((type.Scope & ScopeType.Department) != 0) {
                CompanyContext.SetConfigurationParameterValue(type.Name, value);
                OnStateChanged();
                return;
            }
            if ((type.Scope & ScopeType.Terminal) != 0) {
                TerminalContext.SetConfigurationParameterValue(type.Name, value);
                OnStateChanged();
                return;
            }
            if ((type.Scope & ScopeType.User) != 0) {
                UserContext.SetConfigurationParameterValue(type.Name, value);
                OnStateChanged();
                return;
            }
            throw new ArgumentOutOfRangeException("Unknown Context");
        }



        /// <summary>
        /// Returns a fresh instance that is independent of Instance, though it shares the static
        /// hooks.
        /// </summary>
        public static ConfigurationEnvironment CreateEnvironment() {
            return new ConfigurationEnvironment();
        }

        /// <summary>
        /// Clears the subtree of the active identity and forces a reload that overwrites existing
        /// values. If disconnected, the forced reload returns early, _activeContext stays null and
        /// ActiveContext falls back to CompanyContext; StateChanged still fires.
        /// </summary>
        public void ReloadData() {
            int currentsIndentity = ActiveContext.ContextIdentity;

            _activeContext = null;
            CompanyContext.Clear(currentsIndentity);
            SetActiveContext(currentsIndentity, true);
            OnStateChanged();
        }

        /// <summary>
        /// Built once and reused, so every binding gets the same list object.
        /// </summary>
        IList GetEnvironmentParametersPropertyDescriptor() {
            if (_dataManager == null) 
                _dataManager = new ConfigurationEnvironmentDataManager(this);
            return _dataManager;
        }
        #endregion

        #region Implementation of IListSource
        System.Collections.IList System.ComponentModel.IListSource.GetList() {
            return GetEnvironmentParametersPropertyDescriptor();
        }

        /// <summary>
        /// False because the returned list holds the bindable rows itself rather than a list of
        /// lists.
        /// </summary>
        bool System.ComponentModel.IListSource.ContainsListCollection {
            get {
                return false;
            }
        }
        #endregion


        /// <summary>
        /// SAVE INTO XML
        /// </summary>
        public static bool SaveValue(TransportValue tv, int contextIdentity, PropagatorType propagatorType) {
            // Serializes one value to XML and sends it as a one-row data set for the given
            // context. It returns false when ToXml fails or when RemoteBroker.Save throws, which
            // swallows any exception. No context is modified or fixed here.
            TransportDataSet tds = new TransportDataSet();

            string value, typeOf;
            if (PersistentBroker.ToXml(tv.Value, out value, out typeOf)) {
                TransportValueRow tvRow = tds.TableTransportValue.NewTransportValueRow();
                tvRow.Name = tv.Name;
                tvRow.Value = value;
                tvRow.ContextIdentity = contextIdentity;
                tvRow.TypeOf = PersistentBroker.NetType2XmlType.GetXmlType(tv.Value);
                tds.TableTransportValue.Rows.Add(tvRow);
                try {
                    RemoteBroker.Save(tds, propagatorType);
                }
                catch {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reading the three properties creates any context that does not exist yet; true if any of
        /// them has pending changes.
        /// </summary>
        public bool IsHasChanges() {
            return TerminalContext.GetChanges() != null || CompanyContext.GetChanges() != null || UserContext.GetChanges() != null;
        }

        /// <summary>
        /// Terminal changes are written to the file first, whatever the connection state. When
        /// disconnected it returns true with company and user changes still pending. When
        /// connected, a cancel from the propagator handler returns false after the terminal save
        /// has already happened. An exception from RemoteBroker.Save propagates before the Fix
        /// calls, so those changes stay pending and can be retried.
        /// </summary>
        public bool Save() {
            _LastPropogatorType = PropagatorType.Standard;

            bool isCxChanged = false;
            TransportContext[] terminalChanges = TerminalContext.GetChanges();
            if (terminalChanges != null) {
                isCxChanged = true;
                FileStorageBroker.Save(PersistentBroker.PrepareToSave(terminalChanges));
                TerminalContext.Fix();
                TerminalContext.OnContextSaved();
            }

            // if no connection to server - return
            if (IsConnected == null || !IsConnected.Invoke()) {
                // EnvironmentChanged is raised here only if terminal values actually changed.
                if (isCxChanged) {
                    EnvirounmentChangedDelegate handler = EnvironmentChanged;
                    if (handler != null) handler();
                }
                return true;
            }

            ArrayList serverChanges = new ArrayList();
            bool isOrgChanged = CompanyContext.GetChanges() != null;
            bool isUserChanged = UserContext.GetChanges() != null;

            // Default is sent when no company or user changes exist, since the handler is not
            // asked then.
            PropagatorType propagatorType = PropagatorType.Default;
            if (isOrgChanged || isUserChanged) {
                bool cancel = false;
                propagatorType = OnGetPropageteTypeHandler(ref cancel);
                if (cancel)
                    return false;
                
                _LastPropogatorType = propagatorType;
            }

            if (isOrgChanged)
                serverChanges.AddRange(CompanyContext.GetChanges());
            if (isUserChanged)
                serverChanges.AddRange(UserContext.GetChanges());

            // Company changes go first, then user changes, in one combined call.
            if (serverChanges.Count != 0)
                RemoteBroker.Save(PersistentBroker.PrepareToSave((TransportContext[])serverChanges.ToArray(typeof(TransportContext))), propagatorType);

            // When connected, this is raised even if nothing changed.
            EnvirounmentChangedDelegate eh = EnvironmentChanged;
            if (eh != null) eh();

            // Reached only after the remote save returned, so pending changes are discarded only
            // once they were sent.
            UserContext.Fix();
            CompanyContext.Fix();
            OnStateChanged();
            return true;
        }

        /// <summary>
        /// With no handler it returns Default and leaves cancel false.
        /// </summary>
        PropagatorType OnGetPropageteTypeHandler(ref bool cancel) {
            if (GetPropageteTypeHandler == null)
                return PropagatorType.Default;
            else
                return GetPropageteTypeHandler(ref cancel);
        }

        /// <summary>
        /// Compare Connfiguration values by Order
        /// </summary>
        private class ConfigurationContextComparer : IComparer {
            #region IComparer Members
            /// <summary>
            /// Sorts in descending Order: with left.Order 2 and right.Order 5 it returns 3, placing
            /// left after right. Any non-TransportContext or null argument compares as equal.
            /// </summary>
            public int Compare(object x, object y) {
                TransportContext left = x as TransportContext;
                TransportContext right = y as TransportContext;
                if (left == null && right == null) return 0;
                if (left != null && right != null) return right.Order - left.Order;
                if (left == null) return 0;
                if (right == null) return 0;
                return 0;
            }
            #endregion
        }

        #region LoadMethods
        /// <summary>
        /// Copies the values of every loaded entry into TerminalContext, so a later entry with the
        /// same name wins. Fix runs even when the file yields nothing.
        /// </summary>
        public void OnlyTerminal() {
            TransportContext[] terminals = FileStorageBroker.Load();
            if (terminals != null) foreach (TransportContext tc in terminals) {
                    foreach (TransportValue tv in tc.ContextValues) {
                        TerminalContext.SetConfigurationParameterValue(tv.Name, tv.Value);
                    }
                }

            TerminalContext.Fix();
        }


        /// <summary>
        /// Loads the terminal values as OnlyTerminal does. Then, if connected, it reads identity 0
        /// from the server and copies into CompanyContext only the entries whose identity is 0.
        /// CompanyContext is fixed only in the connected case.
        /// </summary>
        public void FirstLoad() {
            TransportContext[] terminals = FileStorageBroker.Load();
            if (terminals != null) foreach (TransportContext tc in terminals) {
                    foreach (TransportValue tv in tc.ContextValues) {
                        TerminalContext.SetConfigurationParameterValue(tv.Name, tv.Value);
                    }
                }

            TerminalContext.Fix();

            if (IsConnected != null && IsConnected.Invoke()) {

                TransportContext[] departments = RemoteBroker.Load(0);  //global configuration of the database - 0 index
                if (departments != null) {
                    foreach (TransportContext tc in departments) {
                        if (tc.ContextIdentity.Equals(0) && tc.ContextValues != null) {
                            foreach (TransportValue tv in tc.ContextValues) {
                                CompanyContext.SetConfigurationParameterValue(tv.Name, tv.Value);
                            }
                        }
                    }
                }

                CompanyContext.Fix();
            }
        }
        #endregion
    }
}
