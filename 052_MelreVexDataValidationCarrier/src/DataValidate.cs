/*
 * Groups validators keyed by the object each one checks, so a whole set can be validated or reset
 * at once.
 */
using System.Collections;
using MelreVex.DataValidation.Interfaces;

namespace MelreVex.DataValidation.Carrier
{
    public class DataValidate : IDataValidate
    {
        /// <summary>
        /// Keyed by control; Validate and ClearValidator skip any value that is not an
        /// IDataValidator.
        /// </summary>
        public System.Collections.Hashtable tblValidators;

        public DataValidate()
        {
            tblValidators = new System.Collections.Hashtable();
        }

        /// <summary>
        /// Runs every validator without stopping at the first failure, so each one updates its own
        /// error state; the result is true only if none failed, and true for an empty table.
        /// </summary>
        public bool Validate()
        {
            bool isValidate = true;
            IDictionaryEnumerator enumerator = tblValidators.GetEnumerator();
            while (enumerator.MoveNext())
            {
                IDataValidator currDataValidator = (enumerator.Value as IDataValidator);
                if (currDataValidator != null)
                    if (!currDataValidator.Validate())
                        isValidate = false;
            }
            return isValidate;

        }

        public void AddDataValidator(object ctrl, IDataValidator validator)
        {
            // A null control or validator is ignored; a second validator for the same control
            // replaces the first.
            if (ctrl != null && validator != null)
                tblValidators[ctrl] = validator;
        }

        public IDataValidator GetValidator(object ctrl)
        {
            if (ctrl == null)
                return null;
            return tblValidators[ctrl] as IDataValidator;
        }

        public void ClearValidator()
        {
            IDictionaryEnumerator enumerator = tblValidators.GetEnumerator();
            while (enumerator.MoveNext())
            {
                IDataValidator currDataValidator = (enumerator.Value as IDataValidator);
                if (currDataValidator != null)
                    currDataValidator.ClearError();
            }

            tblValidators.Clear();
        }
        /// <summary>
        /// Calls Validate on each read, so reading this also refreshes every validator's error
        /// state.
        /// </summary>
        public bool IsValidate
        {
            get
            {
                return Validate();
            }
        }
    }
}
