/*
 * Exposes a ConfigurationEnvironment to data binding as a fixed one-row list whose columns are the
 * registered ConfigurationParameterTypes. Each column is a ConfigurationParameterTypeDescriptor
 * whose get and set call the environment's GetConfigurationParameter and
 * SetConfigurationParameter. Editing a bound cell therefore writes straight into the context
 * selected by that parameter's scope. Sorting, searching, indexing, adding and removing are
 * declared unsupported, and most of those members throw NotImplementedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using cfg.core;

namespace wireless.exchange.Configuration {
    public class ConfigurationEnvironmentDataManager : ITypedList, IBindingList, IList {
        /// <summary>
        /// Holds only the owner environment added by the constructor; every mutating IList member
        /// throws, so Count stays 1.
        /// </summary>
        private ArrayList _internalList;

        private readonly ConfigurationEnvironment _ownerConfigurationEnvironment;

        private ArrayList InternalList {
            get {
                if (_internalList == null) {
                    _internalList = new ArrayList();
                }
                return _internalList;
            }
        }

        /// <summary>
        /// Built on first request and cached, so parameter types registered with
        /// ConfigurationParameterManager after that do not appear as columns.
        /// </summary>
        private PropertyDescriptorCollection _configurationProperties;

        public ConfigurationEnvironmentDataManager(ConfigurationEnvironment ownerConfigurationEnvironment) {
            _ownerConfigurationEnvironment = ownerConfigurationEnvironment;
            InternalList.Add(_ownerConfigurationEnvironment);
        }

        private ConfigurationEnvironment OwnerEnvironment {
            get { return _ownerConfigurationEnvironment; }
        }

        /// <summary>
        /// Only the top-level request gets the configuration columns; any nested accessor path gets
        /// an empty collection.
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) {
            if (listAccessors == null || listAccessors.Length == 0) {
                return GetConfigurationProperties();
            }
            return new PropertyDescriptorCollection(null);
        }

        /// <summary>
        /// Creates one descriptor per type returned by ConfigurationParameterManager.GetAll, in
        /// that order, each pointing back to this manager.
        /// </summary>
        private PropertyDescriptorCollection GetConfigurationProperties() {
            if (_configurationProperties == null) {

                ArrayList properties = new ArrayList();
                foreach (ConfigurationParameterType parameterType in ConfigurationParameterManager.GetAll()) {
                    ConfigurationParameterTypeDescriptor pd = new ConfigurationParameterTypeDescriptor(this, parameterType);
                    properties.Add(pd);
                }

                _configurationProperties = new PropertyDescriptorCollection((PropertyDescriptor[])properties.ToArray(typeof(PropertyDescriptor)));
            }
            return _configurationProperties;
        }

        /// <summary>
        /// Names only the top-level list; a nested accessor path throws NotSupportedException.
        /// </summary>
        public string GetListName(PropertyDescriptor[] listAccessors) {
            if (listAccessors == null || listAccessors.Length == 0) {
                return "Configuration";
            }

            throw new NotSupportedException();
        }

        #region IBindingList Members
        public void AddIndex(PropertyDescriptor property) {
            throw new NotImplementedException();
        }

        public bool AllowNew {
            get { return false; }
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) {
            throw new NotImplementedException();
        }

        public PropertyDescriptor SortProperty {
            get { throw new NotImplementedException(); }
        }

        public int Find(PropertyDescriptor property, object key) {
            throw new NotImplementedException();
        }

        public bool SupportsSorting {
            get { return false; }
        }

        public bool IsSorted {
            get { return false; }
        }

        public bool AllowRemove {
            get { return false; }
        }

        public bool SupportsSearching {
            get { return false; }
        }

        public ListSortDirection SortDirection {
            get { throw new NotImplementedException(); }
        }

        public event ListChangedEventHandler ListChanged;
        private void OnListChanged(ListChangedType type, int index) {
            ListChangedEventHandler handler = this.ListChanged;
            if (handler != null)
                handler(this, new ListChangedEventArgs(type, index));
        }

        /// <summary>
        /// Reported as true, so binding clients subscribe to ListChanged.
        /// </summary>
        public bool SupportsChangeNotification {
            get { return true; }
        }

        public void RemoveSort() {
            throw new NotImplementedException();
        }

        public object AddNew() {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Edits are allowed because each cell write goes through the descriptor's SetValue into
        /// the environment.
        /// </summary>
        public bool AllowEdit {
            get { return true; }
        }

        public void RemoveIndex(PropertyDescriptor property) {
            throw new NotImplementedException();
        }

        #endregion

        #region IList Members
        public bool IsReadOnly {
            get { return false; }
        }

        /// <summary>
        /// Any index, in range or not, returns the owner environment; assigning through the indexer
        /// throws.
        /// </summary>
        public object this[int index] {
            get { return OwnerEnvironment; }
            set { throw new NotImplementedException(); }
        }

        public void RemoveAt(int index) {
            throw new NotImplementedException();
        }

        public void Insert(int index, object value) {
            throw new NotImplementedException();
        }

        public void Remove(object value) {
            throw new NotImplementedException();
        }

        public bool Contains(object value) {
            throw new NotImplementedException();
        }

        public void Clear() {
            throw new NotImplementedException();
        }

        public int IndexOf(object value) {
            throw new NotImplementedException();
        }

        public int Add(object value) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// True, consistent with Add, Insert, Remove and Clear all throwing.
        /// </summary>
        public bool IsFixedSize {
            get { return true; }
        }
        #endregion
        #region ICollection Members
        /// <summary>
        /// Synchronization members defer to the internal ArrayList.
        /// </summary>
        public bool IsSynchronized {
            get {
                return InternalList.IsSynchronized;
            }
        }

        public int Count {
            get {
                return InternalList.Count;
            }
        }

        public void CopyTo(Array array, int index) {
            throw new NotImplementedException();
        }

        public object SyncRoot {
            get {
                return InternalList.SyncRoot;
            }
        }
        #endregion
        #region IEnumerable Members
        /// <summary>
        /// Yields the single owner environment.
        /// </summary>
        public IEnumerator GetEnumerator() {
            return InternalList.GetEnumerator();
        }
        #endregion
    }
}
