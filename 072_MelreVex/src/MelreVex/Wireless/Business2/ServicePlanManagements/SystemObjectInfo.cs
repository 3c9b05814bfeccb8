/*
 * Caches the loaded objects of one system object type in a list plus a dictionary keyed by each
 * object's GetIdentity value. Push adds objects to both and marks the cache loaded, Pop removes
 * them from both, and BeginLoad and EndLoad pass through to the list. A lookup by identity
 * rebuilds the dictionary from the list whenever their counts differ, as after the list is changed
 * directly through Cash.
 */
using System;
using System.Collections.Generic;
using MelreVex.Collections;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
    public class SystemObjectInfo
    {
        private Type _typeOfItem;
        private bool _isLoaded;
        private ListBase _cash;
        /// <summary>
        /// Keeps only the first object for each identity, so with duplicates it holds fewer entries
        /// than the list.
        /// </summary>
        private Dictionary<int,object> _dicCash = new Dictionary<int,object>();
        
        
        public SystemObjectInfo(Type typeofobject)
        { 
            _typeOfItem = typeofobject;
            _isLoaded = false;
            _cash = new ListBase();
        }

        public ListBase Cash
        {
            get
            {
                return _cash;
            }
        }

        public Dictionary<int, object> DicCash
        {
            get
            {
                return _dicCash;
            }
        }

        public object GetObjectByIdentity(int identity)
        {
            // Rebuilt only when the counts differ; for example, 3 list items of which two share an
            // identity give 2 entries, so the dictionary is rebuilt on each call.
            if (this.DicCash.Count != this.Cash.Count)
            {
                this.DicCash.Clear();

                foreach (Object item in this.Cash)
                {
                    // Every cached object must implement ISystemObjectInfoIdentity; any other type
                    // throws, leaving the dictionary only partly filled after the Clear.
                    if (item is ISystemObjectInfoIdentity)
                    {
                        int id = ((ISystemObjectInfoIdentity)item).GetIdentity();
                        if (!_dicCash.ContainsKey(id))
                        {
                            _dicCash.Add(id, item);
                        }
                    }
                    else
                        throw new Exception("Unsupportable type");
                }
            }

            if (this.DicCash.ContainsKey(identity))
            {
                return this.DicCash[identity];
            }
            return null;
        }

        public bool IsLoaded
        { 
            get { return _isLoaded; }
            set { _isLoaded = value; }
        }

        public Type TypeOfSystemObject
        { 
            get { return _typeOfItem; }
        }

        /// <summary>
        /// Appends unless clearBeforePush is set. A null array throws on Length.
        /// </summary>
        internal void Push(object[] objects, bool clearBeforePush = false)
        {
            if (clearBeforePush)
            {
                _cash.Clear();
                _dicCash.Clear();
            }
            
            if (objects.Length > 0)
            {
                // The list takes every object, while the dictionary takes only the first one for
                // each identity.
                _cash.AddRange(objects);
                foreach (object item in objects)
                {
                    if (item is ISystemObjectInfoIdentity)
                    {
                        int id = ((ISystemObjectInfoIdentity)item).GetIdentity();
                        if (!_dicCash.ContainsKey(id))
                        {
                            _dicCash.Add(id, item);
                        }
                    }
                    else
                        throw new Exception("Unsupportable type");
                }
            }
            // Set even when the array was empty, so an empty result counts as loaded.
            _isLoaded = true;
        }

        internal void BeginLoad()
        {
            _cash.BeginLoad();
        }

        internal void EndLoad()
        {
            _cash.EndLoad();
        }

        /// <summary>
        /// Accepts one object or an array and removes each from the list and the dictionary,
        /// skipping any that are absent. The dictionary entry goes by identity, so an entry for a
        /// different object with the same identity is removed too.
        /// </summary>
        internal void Pop(object dataObject)
        {
            if (dataObject is Array)
            {
                foreach (object item in (Array)dataObject)
                {
                    if (_cash != null)
                    {
                        if (_cash.Contains(item))
                            _cash.Remove(item);
                    }
                }

                foreach (object item in (Array)dataObject)
                {
                    if (_dicCash != null)
                    {
                        // Cast without a check, so an element that lacks ISystemObjectInfoIdentity
                        // throws after the list removals have already been made.
                        int id = ((ISystemObjectInfoIdentity)item).GetIdentity();
                        if (_dicCash.ContainsKey(id))
                        {
                            _dicCash.Remove(id);
                        }
                    }
                }
            }
            else
            {
                if (_cash != null)
                {
                    if (_cash.Contains(dataObject))
                        _cash.Remove(dataObject);
                }

                if (_dicCash != null)
                {
                    int id = ((ISystemObjectInfoIdentity)dataObject).GetIdentity();
                    if (_dicCash.ContainsKey(id))
                    {
                        _dicCash.Remove(id);
                    }
                }
            }
        }
    }
}
