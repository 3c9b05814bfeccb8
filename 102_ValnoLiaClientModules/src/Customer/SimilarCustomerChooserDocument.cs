/*
 * Serves as the chooser's data: a SimilarCustomerSchema dataset that also carries the search
 * criteria and the row the user picks. The constructor adds one Interface row with OK enabled.
 * SetRequest rejects null strings other than accountType and stores the criteria, lowercasing most
 * of them. The read-only Requested properties expose those stored values. SelectedCustomer holds
 * the picked row, which the component reads after an OK result.
 */
using System;

using ValnoLia.Modules.Contract;
using ValnoLia.Modules.Contract.Customer;

namespace ValnoLia.Client.Modules.Customer
{
	public class SimilarCustomerChooserDocument: SimilarCustomerSchema
	{
		public SimilarCustomerChooserDocument()
		{
			// This single row enables OK as soon as the document is created.
			SimilarCustomerSchema.InterfaceRow row = Interface.NewInterfaceRow();
			row.OKEnabled = true;
			Interface.AddInterfaceRow(row);
		}

		public void SetRequest(string lastName,	string companyName,	string primaryPhone,
						string email,string ssn,string accountType, string driverLicense)
		{
			#region exceptions
			// The string given to each ArgumentNullException is passed as its parameter-name
			// argument; accountType has no check, so null is accepted.
			if (lastName == null)
			{
				throw new ArgumentNullException("lastName can't be null!");
			}
			if (companyName == null)
			{
				throw new ArgumentNullException("companyName can't be null!");
			}
			if (primaryPhone == null)
			{
				throw new ArgumentNullException("primaryPhone can't be null!");
			}
			if (email == null)
			{
				throw new ArgumentNullException("email can't be null!");
			}
			if (ssn == null)
			{
				throw new ArgumentNullException("ssn can't be null!");
			}
			if (driverLicense == null)
			{ 
				throw new ArgumentNullException("driverLicense can't be null!");
			}
			#endregion exceptions

			// ToLower uses the current culture, so "Smith" is stored as "smith". SSN and account
			// type are kept exactly as passed.
			_requestedLastName = lastName.ToLower();
			_requestedCompanyName = companyName.ToLower();
			_requestedPrimaryPhone = primaryPhone.ToLower();
			_requestedEMail = email.ToLower();
			_requestedSSN = ssn;
			_requestedAccountType = accountType;
			_requestedDriverLicense = driverLicense.ToLower();
		}

		string _requestedLastName = string.Empty;
		public string RequestedLastName
		{
			get
			{
				return _requestedLastName;
			}
		}

		string _requestedCompanyName = string.Empty;
		public string RequestedCompanyName
		{
			get
			{
				return _requestedCompanyName;
			}
		}

		string _requestedPrimaryPhone = string.Empty;
		public string RequestedPrimaryPhone
		{
			get
			{
				return _requestedPrimaryPhone;
			}
		}

		string _requestedEMail = string.Empty;
		public string RequestedEMail
		{
			get
			{
				return _requestedEMail;
			}
		}

		string _requestedSSN = string.Empty;
		public string RequestedSSN
		{
			get
			{
				return _requestedSSN;
			}
		}

        /// <summary>
        /// Unlike the other criteria, this field starts as null and stays null if SetRequest
        /// receives a null accountType.
        /// </summary>
        string _requestedAccountType;
        public string RequestedAccountType
        {
            get
            {
                return _requestedAccountType;
            }
        }
		
		string _requestedDriverLicense = string.Empty;
		public string RequestedDriverLicense
		{
			get
			{
				return _requestedDriverLicense;
			}
		}

		/// <summary>
		/// Stays null until some code assigns it.
		/// </summary>
		SimilarCustomerSchema.CustomersRow _selectedCustomer;
		public SimilarCustomerSchema.CustomersRow SelectedCustomer
		{
			get
			{
				return _selectedCustomer;
			}
			set
			{
				_selectedCustomer = value;
			}
		}
	}
}
