using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace ValnoLia.Document.Base.Core {

    /// <summary>
    /// Copies the fields of the object (those not marked <see cref="NotUndoableAttribute"/>)
    /// level by level, so that an edit can be undone. Serializable objects held in fields are
    /// copied deep. A field that holds an undoable child
    /// object or collection is not copied: the child copies its own state at the same level.
    /// </summary>
    [Serializable]
    public abstract class UndoableBase : IUndoableObject {

        [NotUndoable]
        private Stack<Hashtable> _stateStack = new Stack<Hashtable>();

        /// <summary>
        /// How many copies of the state are held: 0 when no edit is open.
        /// </summary>
        protected int EditLevel {
            get { return _stateStack.Count; }
        }

        // The instance fields of every class from this one's most derived type down to
        // UndoableBase, except the NotUndoable ones and the event delegates.
        private IEnumerable<FieldInfo> UndoableFields() {
            Type type = GetType();
            while (type != null && type != typeof(UndoableBase)) {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    if (field.IsDefined(typeof(NotUndoableAttribute), false))
                        continue;
                    if (typeof(Delegate).IsAssignableFrom(field.FieldType))
                        continue;
                    yield return field;
                }
                type = type.BaseType;
            }
        }

        private static string Key(FieldInfo field) {
            return field.DeclaringType.FullName + "!" + field.Name;
        }

        /// <summary>
        /// Takes a copy of the current state.
        /// </summary>
        protected internal void CopyState() {
            Hashtable state = new Hashtable();
            foreach (FieldInfo field in UndoableFields()) {
                object value = field.GetValue(this);
                if (value is IUndoableObject) {
                    ((IUndoableObject)value).CopyState();
                    // The child itself is kept, so that the same child is put back.
                    state.Add(Key(field), value);
                } else {
                    state.Add(Key(field), Snapshot(value));
                }
            }
            _stateStack.Push(state);
        }

        // Values and text are kept as they are; any other serializable object is copied deep,
        // so that changes made to it later do not reach the copy.
        private static object Snapshot(object value) {
            if (value == null || value is string || value.GetType().IsValueType)
                return value;
            if (!value.GetType().IsSerializable)
                return value;
            try {
                return ObjectCloner.Clone(value);
            } catch (System.Runtime.Serialization.SerializationException) {
                return value;
            }
        }

        /// <summary>
        /// Puts back the state of the last copy and drops it; nothing when no copy is held.
        /// </summary>
        protected internal void UndoChanges() {
            if (_stateStack.Count == 0)
                return;
            Hashtable state = _stateStack.Pop();
            foreach (FieldInfo field in UndoableFields()) {
                string key = Key(field);
                if (!state.ContainsKey(key))
                    continue;
                object value = state[key];
                field.SetValue(this, value);
                if (value is IUndoableObject)
                    ((IUndoableObject)value).UndoChanges();
            }
            OnUndoChanges();
        }

        /// <summary>
        /// Keeps the current state and drops the last copy; nothing when no copy is held.
        /// </summary>
        protected internal void AcceptChanges() {
            if (_stateStack.Count == 0)
                return;
            _stateStack.Pop();
            foreach (FieldInfo field in UndoableFields()) {
                object value = field.GetValue(this);
                if (value is IUndoableObject)
                    ((IUndoableObject)value).AcceptChanges();
            }
        }

        /// <summary>
        /// Called after an undo put the fields back.
        /// </summary>
        protected virtual void OnUndoChanges() {
        }

        void IUndoableObject.CopyState() {
            CopyState();
        }

        void IUndoableObject.UndoChanges() {
            UndoChanges();
        }

        void IUndoableObject.AcceptChanges() {
            AcceptChanges();
        }
    }
}
