/*
 * Validates one string against rules read from an IDataValidatorContext, recording an error
 * message and a CarrierValidationContext value for the first rule that fails. Validate checks in a
 * fixed order: an explicit valid flag, then Required, then minimum length, mask and maximum
 * length; empty data never reaches the length or mask checks. Every outcome except a missing
 * context ends by raising OnAfterValidation once, either directly on failure or through ClearError
 * on success. When automated validation is on, assigning Data or Context revalidates immediately.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MelreVex.DataValidation.Interfaces;
using MelreVex.Wireless.Client;

namespace MelreVex.DataValidation.Carrier
{
    public class DataValidator : IDataValidator
    {
        /// <summary>
        /// Holds the failing rule; Invalid serves as the no-error value, as ClearError shows.
        /// </summary>
        private MelreVex.DataValidation.Carrier.Entities.CarrierValidationContext _errorContext;
        private string _data;
        private string _errMsg;
        private bool _automatedValidation;
        private IDataValidatorContext _cntxt;

        public event AfterValidationEventHandler OnAfterValidation;

        public DataValidator()
        {
            _errorContext = MelreVex.DataValidation.Carrier.Entities.CarrierValidationContext.Invalid;
            _data = string.Empty;
            _errMsg = string.Empty;
            _automatedValidation = false;
        }

        /// <summary>
        /// _errMsg is left null here, so ErrorMessage returns null until Validate or ClearError
        /// runs.
        /// </summary>
        public DataValidator(string data, IDataValidatorContext cntxt)
        {
            _errorContext = MelreVex.DataValidation.Carrier.Entities.CarrierValidationContext.Invalid;
            _data = data;
            _cntxt = cntxt;
            _automatedValidation = false;
        }

        public DataValidator(string data, IDataValidatorContext cntxt, bool autRaiseErr)
        {
            _errorContext = MelreVex.DataValidation.Carrier.Entities.CarrierValidationContext.Invalid;
            _data = data;
            _cntxt = cntxt;
            _automatedValidation = autRaiseErr;
        }

        public bool Validate()
        {
            // Without a context there are no rules, so the data counts as valid and no event is
            // raised.
            if (_cntxt == null)
                return true;

            object _validStog;
            // If the context stores a value whose string form is exactly "True" (case-sensitive),
            // every other rule is skipped.
            _cntxt.GetData((int)MelreVex.DataValidation.Carrier.Entities.CarrierValidatorInputData.IsValidDataValidatorContext, out _validStog);
            if (_validStog != null)
            {
                string tmp = System.Convert.ToString(_validStog);
                if (bool.TrueString == tmp)
                {
                    ClearError();
                    return true;
                }
            }

            object _objrequired;
            _cntxt.GetData((int)MelreVex.DataValidation.Carrier.Entities.CarrierValidatorInputData.Required, out _objrequired);
            if (null != _objrequired)
            {
                // The Required entry is compared as a string against "True" and "False"; with
                // "True", empty data fails. Non-empty data falls through to the length and mask
                // checks whatever the Required value.
                if (bool.TrueString == (string)_objrequired && string.Empty == _data)
                {                   
                    _errMsg = ResManager.GetString(ResourceMessage.DataValidation_Required);
                    _errorContext = MelreVex.DataValidation.Carrier.Entities.CarrierValidationContext.Required;
                    if (this.OnAfterValidation != null)
                    {
                        this.OnAfterValidation(this);
                    }
                    return false;
                }
                else if (bool.FalseString == (string)_objrequired && string.Empty == _data)
                {
                    ClearError();
                    return true;
                }
            }else
                if (string.Empty == _data)
                {
                    ClearError();
                    return true;
                }

            object maxLengthObj = null;
            object minLengthObj = null;
            // Both limits are read here, but the maximum is checked only after the mask.
            _cntxt.GetData((int)MelreVex.DataValidation.Carrier.Entities.CarrierValidatorInputData.MinLength, out minLengthObj);
            _cntxt.GetData((int)MelreVex.DataValidation.Carrier.Entities.CarrierValidatorInputData.MaxLength, out maxLengthObj);

            if (minLengthObj != null && minLengthObj.ToString() != string.Empty)
            {
                // The limit is read as a string; for example "3" with data "ab" gives length 2 < 3
                // and a MinLength error.
                int minLength= Convert.ToInt32(minLengthObj as string);
                if (_data.Length < minLength)
                {
                    _errMsg = string.Format(ResManager.GetString(ResourceMessage.DataValidation_MinLength), Convert.ToInt32(minLengthObj));
                    _errorContext = MelreVex.DataValidation.Carrier.Entities.CarrierValidationContext.MinLength;
                    if (this.OnAfterValidation != null)
                    {
                        this.OnAfterValidation(this);
                    }
                    return false;
                }
            }

            object maskObj = null;
            _cntxt.GetData((int)MelreVex.DataValidation.Carrier.Entities.CarrierValidatorInputData.Mask, out maskObj);
            if (maskObj != null)
            {
                string mask = maskObj as string;
                string input = _data;
                // Mask and input are cut to the shorter length so the pattern covers the same
                // number of characters; for example mask "##.##" with input "12.3" becomes "##.#",
                // translated to \d\d\.\d, which matches. Characters past the mask's length are not
                // checked by the mask.
                if (mask.Length > input.Length)
                {
                    mask = mask.Remove(input.Length, mask.Length - input.Length);
                }
                else if (mask.Length < input.Length)
                {
                    input = input.Remove(mask.Length, input.Length - mask.Length);
                }

                // The regex is built anew on each call from the trimmed mask, ignoring case.
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(MaskTranslator.Translate(mask), System.Text.RegularExpressions.RegexOptions.IgnoreCase  | System.Text.RegularExpressions.RegexOptions.Singleline);
                System.Text.RegularExpressions.Match m = r.Match(input);
                if (!m.Success)
                {
                    // The message is formatted with the trimmed mask, not the full one from the
                    // context.
                    _errMsg = string.Format(ResManager.GetString(ResourceMessage.DataValidation_Mask), mask);
                    _errorContext = MelreVex.DataValidation.Carrier.Entities.CarrierValidationContext.Mask;
                    if (this.OnAfterValidation != null)
                    {
                        this.OnAfterValidation(this);
                    }
                    return false;
                }
            }

            // For example, maximum "5" with data "123456" fails with a MaxLength error even when
            // the mask matched its first characters.
            if (maxLengthObj!=null && maxLengthObj.ToString() != string.Empty && _data.Length > Convert.ToInt32(maxLengthObj as string))
            {
                _errMsg = string.Format(ResManager.GetString(ResourceMessage.DataValidation_MaxLength), Convert.ToInt32(maxLengthObj as string));
                _errorContext = MelreVex.DataValidation.Carrier.Entities.CarrierValidationContext.MaxLength;
                if (this.OnAfterValidation != null)
                {
                    this.OnAfterValidation(this);
                }
                return false;
            }            

            ClearError();

            return true;
        }

        /// <summary>
        /// Resets to the no-error state and still raises OnAfterValidation, so listeners learn that
        /// an error is gone.
        /// </summary>
        public void ClearError()
        {
            _errMsg = @"";
            _errorContext = MelreVex.DataValidation.Carrier.Entities.CarrierValidationContext.Invalid;

            if (this.OnAfterValidation != null)
            {
                this.OnAfterValidation(this);
            }
        }

        public string ErrorMessage
        {
            get { return _errMsg; }
        }

        public MelreVex.DataValidation.Carrier.Entities.CarrierValidationContext errorContext
        {
            get
            {
                return _errorContext;
            }
        }

        public IDataValidatorContext Context
        {
            get
            {
                return _cntxt;
            }
            set
            {
                _cntxt = value;
                // Revalidates only when automated validation is on; otherwise callers must call
                // Validate themselves.
                if (_automatedValidation)
                    Validate();
            }
        }

        public string Data
        {
            get
            {
                return _data;
            }
            set 
            {
                _data = value;
                if (_automatedValidation)
                    Validate();
            }
        }

        public bool AutomatedValidation
        {
            get { return _automatedValidation; }
            // Changing this flag does not validate; it only affects later Data or Context
            // assignments.
            set { _automatedValidation = value; }
        }
    }
}
