/*
 * Carries the objects a selection event refers to, copied into a list at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace MelreVex.Wireless.Client
{
    public class ObjectSelectedEventArgs : EventArgs
    {
        private ArrayList _selectedObjects;

        public ObjectSelectedEventArgs() { }

        public ObjectSelectedEventArgs(params object[] selectedObjects)
        {
            // Null or empty input leaves the list null, and SelectedObjects then returns an empty
            // array instead of null; otherwise each read returns a new array.
            if (selectedObjects != null && selectedObjects.Length > 0)
            {
                _selectedObjects = new ArrayList();
                _selectedObjects.AddRange(selectedObjects);
            }
        }

        public object[] SelectedObjects
        {
            get { return _selectedObjects == null ? new object[] { } : _selectedObjects.ToArray(); }
        }
    }
}
