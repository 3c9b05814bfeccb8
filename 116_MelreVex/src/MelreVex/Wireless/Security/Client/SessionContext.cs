/*
 * Keeps case-insensitive named session parameters with IEditableObject transactions: BeginEdit
 * copies the live table into a temporary one, reads and writes then go to the copy, EndEdit copies
 * it back and CancelEdit drops it. Missing and null values are represented by the shared
 * NullSessionContextParameter, so reads never return null. One lock object guards the mode flag
 * and both tables.
 */
using System.Collections;
using System.ComponentModel;

namespace MelreVex.Wireless.Security.Client
{
    /// <summary>
    /// Marker for an unset value: all instances are equal, hash to 1 and print as "Undefined", so
    /// callers can test a value with SessionContext.NullParameter.Equals.
    /// </summary>
    public class NullSessionContextParameter
    {
        internal static NullSessionContextParameter Create()
        {
            return new NullSessionContextParameter();
        }
        private NullSessionContextParameter()
            : base()
        {
        }

        public override bool Equals(object obj)
        {
            return obj is NullSessionContextParameter;
        }

        public override int GetHashCode()
        {
            return 1;
        }
        public override string ToString()
        {
            return "Undefined";
        }
    }

    public class SessionContext : IEditableObject
    {
        public static NullSessionContextParameter NullParameter = NullSessionContextParameter.Create();
        
        private bool _isEditMode;

        private Hashtable _contextParameters;
        private Hashtable _temporaryContextParameters;

        private object so_contextParameters;

        public SessionContext()
        {
            _isEditMode = false;
            so_contextParameters = new object();
            _contextParameters = new Hashtable(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer());
            _temporaryContextParameters = new Hashtable(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer());
        }

        /// <summary>
        /// Clears whichever table is active, so during an edit only the copy is cleared and the
        /// live values return if the edit is cancelled.
        /// </summary>
        internal void Clear()
        {
            lock (so_contextParameters)
            {
                Parameters.Clear();
            }
        }

        public object this[string parameterName]
        {
            get
            {
                return InternalGetParameter(parameterName);
            }
            set
            {
                InternalSetParameter(parameterName, value);
            }
        }

        /// <summary>
        /// Returns the temporary table while editing, else the live one; keys like "UserId" and
        /// "userid" reach the same entry.
        /// </summary>
        private IDictionary Parameters
        {
            get
            {
                IDictionary editableParameters = _contextParameters;

                lock (so_contextParameters)
                {
                    if (_isEditMode)
                    {
                        editableParameters = _temporaryContextParameters;
                    }
                }

                return editableParameters;
            }
        }

        /// <summary>
        /// A missing key is filled with NullParameter and stored, so after a read the key counts as
        /// present and, during an edit, EndEdit copies it to the live table.
        /// </summary>
        private object InternalGetParameter(string parameterName)
        {
            object parameterValue = Parameters[parameterName];

            if (parameterValue == null)
            {
                lock (so_contextParameters)
                {
                    parameterValue = Parameters[parameterName];
                    if (parameterValue == null)
                    {
                        parameterValue = Parameters[parameterName] = NullParameter;
                    }
                }
            }

            return parameterValue;
        }

        /// <summary>
        /// Null is stored as NullParameter, so assigning null keeps the key rather than removing
        /// it.
        /// </summary>
        private void InternalSetParameter(string parameterName, object parameterValue)
        {
            if (parameterValue == null)
            {
                parameterValue = NullParameter;
            }

            lock(so_contextParameters)
            {
                Parameters[parameterName] = parameterValue;
            }
        }

        #region IEditableObject Members

        /// <summary>
        /// Replaces the live table with the copy in full, since CopyHashtable clears the
        /// destination first; outside edit mode it does nothing.
        /// </summary>
        public void EndEdit()
        {
            lock (so_contextParameters)
            {
                if (!_isEditMode)
                {
                    return;
                }

                CopyHashtable(_temporaryContextParameters, _contextParameters);

                _temporaryContextParameters.Clear();

                _isEditMode = false;
            }
        }

        public void CancelEdit()
        {
            lock (so_contextParameters)
            {
                if (!_isEditMode)
                {
                    return;
                }

                _temporaryContextParameters.Clear();

                _isEditMode = false;
            }
        }

        /// <summary>
        /// A second BeginEdit while editing is ignored and keeps the current copy.
        /// </summary>
        public void BeginEdit()
        {
            lock (so_contextParameters)
            {
                if (_isEditMode)
                {
                    return;
                }

                CopyHashtable(_contextParameters, _temporaryContextParameters);

                _isEditMode = true;
            }
        }

        #endregion

        private void CopyHashtable(IDictionary source, IDictionary destination)
        {
            destination.Clear();
            foreach (DictionaryEntry pair in source)
            {
                destination[pair.Key] = pair.Value;
            }
        }

    }
}
