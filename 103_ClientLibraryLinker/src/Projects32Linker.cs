using System;
using System.Linq;
using System.Windows.Forms;

namespace ClientLibraryLinker
{
    ///Use this class to invoke code activities from skills that do not support class library references. 
	//This will allow us to stay compatible and still make use of the functionality 
	//that is stored in .DLL files 


	public class Projects32Linker
	{
		/// 
		/// This is a dynamic link that allows us to call the GetPriceProfile type in the same way 
		/// a standard DLL reference would work. This is a fucntion call.
		/// 
		public static int GetPriceProfile(out string profileName)
		{

			//Create a string to hold the correct profile name
			string returnProfile = string.Empty;
			// The out parameter must be assigned on every path, so it is set to empty first. A
			// caller that gets -1 back sees an empty name, not null.
			profileName = returnProfile;
			// Type.GetType returns null when the assembly or type cannot be resolved, and
			// Activator.CreateInstance then throws. A missing module fails with an exception, not
			// with the -1 return.
			Type type = Type.GetType("ValnoLia.Client.DiscountManager.ProfileManager, ValnoLia.Client.DiscountManager");
			object objectFacade = Activator.CreateInstance(type);
			// The "as" cast yields null when the method returns something other than ProfileData.
			// That case falls into the -1 path below.
			ValnoLia.Contract.DiscountManager.ProfileData profile = type.GetMethod("GetPriceProfile").Invoke(objectFacade, null) as ValnoLia.Contract.DiscountManager.ProfileData;

			//Return the value and Profile Name
			if (profile == null)
			{
				// -1 means that no profile was available, so callers must check for a negative
				// value before using the result as an ID.
				return -1;
			}

			profileName = profile.ProfileName;
			// The cast to int drops any range beyond int if ID is a wider type.
			return (int)profile.ID;
		}

public static MelreVex.Wireless.Business.Dictionaries.Customer GetSystemCustomer(Form parent, MelreVex.Wireless.Business.Dictionaries.Customer customer)
{
	// Calls the full overload with the customization flag switched off.
	return GetSystemCustomer(parent, customer, false);
}

        public static MelreVex.Wireless.Business.Dictionaries.Customer GetSystemCustomer(Form parent, MelreVex.Wireless.Business.Dictionaries.Customer customer, bool epaySSCustomization)
        {
            ValnoLia.Client.CreditChecks.Customer creditCustomer = new ValnoLia.Client.CreditChecks.Customer();
            creditCustomer.FirstName = customer.FirstName;
            creditCustomer.LastName = customer.LastName;
            // Convert.ToString turns a null into an empty string, so the fields set this way are
            // never null.
            creditCustomer.BusinessPhone = Convert.ToString(customer.WorkPhone);
            creditCustomer.HomePhone = Convert.ToString(customer.PrimaryPhone);
            creditCustomer.CompanyName = customer.CompanyName;

            creditCustomer.AccountType = customer.AccountType;
            creditCustomer.FullName = customer.DisplayName;
            // HomePhone is assigned a second time here with the same value as above. Removing one
            // of the two lines changes nothing.
            creditCustomer.HomePhone = Convert.ToString(customer.PrimaryPhone);
            creditCustomer.AddressLine1 = Convert.ToString(customer.AddressStreetOne);
            creditCustomer.AddressLine2 = Convert.ToString(customer.AddressStreetTwo);
            creditCustomer.City = Convert.ToString(customer.AddressCity);
            creditCustomer.State = Convert.ToString(customer.AddressState);
            creditCustomer.Zip = Convert.ToString(customer.AddressZip);
            creditCustomer.Email = Convert.ToString(customer.Email);
            creditCustomer.MiddleName = Convert.ToString(customer.MI);
            creditCustomer.SSN = Convert.ToString(customer.SSN);

            creditCustomer.Password = customer.Password;

            // StreetName is copied from AddressLine1 after that line has been set. Moving this
            // line above the address block would copy the default value instead.
            creditCustomer.StreetName = creditCustomer.AddressLine1;

            // A fresh CustomerComponent is created for each call, with the parent form passed in.
            // A null row means no customer was found or created, and this method then returns
            // null.
            WW.Common.Data.WirelessDataSet.customersRow newRow = new ValnoLia.Client.CreditChecks.Pull.CustomerComponent(parent).GetSystemCustomer(creditCustomer, epaySSCustomization);

            // Create a robo customer if needed....
            if (newRow != null)
            {
                return ValnoLia.Client.CreditChecks.Pull.CustomerComponent.FromSystemCustomer(newRow);
            }
            else
            {
                return null;
            }
        }

        public static MelreVex.Wireless.Business.Dictionaries.Customer GetSystemCustomer(Form parent, string fname, string lname, string phone)
        {
            ValnoLia.Client.CreditChecks.Customer customer = new ValnoLia.Client.CreditChecks.Customer();
            customer.FirstName = fname;
            customer.LastName = lname;
            customer.BusinessPhone = phone;
            // The one phone number fills both the business and the home phone fields.
            customer.HomePhone = phone;   
            customer.CompanyName = string.Empty;
            customer.SSN = string.Empty; 
            customer.Password = string.Empty;       

            WW.Common.Data.WirelessDataSet.customersRow newRow = new ValnoLia.Client.CreditChecks.Pull.CustomerComponent(parent).GetSystemCustomer(customer, false);
 
            // Create a robo customer if needed....
            if (newRow != null)
            {
                return ValnoLia.Client.CreditChecks.Pull.CustomerComponent.FromSystemCustomer(newRow);
            }
            else
            {
                return null;
            }
        }

        public static MelreVex.Wireless.Business.Dictionaries.Customer GetSystemCustomer(Form parent, string fname, string lname)
        {
            ValnoLia.Client.CreditChecks.Customer customer = new ValnoLia.Client.CreditChecks.Customer();
            customer.FirstName = fname;
            customer.LastName = lname;
            customer.BusinessPhone = string.Empty;
            // HomePhone is set to "*" here, while the other overloads use empty strings. This is
            // the only difference when only a first and last name are given.
            customer.HomePhone = "*";
            customer.CompanyName = string.Empty;
            customer.SSN = string.Empty;
            customer.Password = string.Empty;

            WW.Common.Data.WirelessDataSet.customersRow newRow = new ValnoLia.Client.CreditChecks.Pull.CustomerComponent(parent).GetSystemCustomer(customer, false);

            // Create a robo customer if needed....
            if (newRow != null)
            {
                return ValnoLia.Client.CreditChecks.Pull.CustomerComponent.FromSystemCustomer(newRow);
            }
            else
            {
                return null;
            }
        }

        public static MelreVex.Wireless.Business.Dictionaries.Customer GetSystemCustomer(Form parent, string companyName)
        {
            ValnoLia.Client.CreditChecks.Customer customer = new ValnoLia.Client.CreditChecks.Customer();
            customer.FirstName = string.Empty;
            customer.LastName = string.Empty;
            customer.BusinessPhone = string.Empty;
            customer.HomePhone = string.Empty;
            customer.CompanyName = companyName;
            // AccountType "B" marks this as a company lookup, with all the person fields left
            // empty.
            customer.AccountType = "B";
            customer.SSN = string.Empty;
            customer.Password = string.Empty;

            WW.Common.Data.WirelessDataSet.customersRow newRow = new ValnoLia.Client.CreditChecks.Pull.CustomerComponent(parent).GetSystemCustomer(customer, false);

            // Create a robo customer if needed....
            if (newRow != null)
            {
                return ValnoLia.Client.CreditChecks.Pull.CustomerComponent.FromSystemCustomer(newRow);
            }
            else
            {
                return null;
            }
        }

        /// 
        /// This dynamic link allows us to call the POS ClosingScreen DLL code. 
        /// This will return a true / false value and invoke the Closing Screen
        /// 
        /// Windows Form object called Parent
        public static bool ShowClosingScreen(Form parent)
        {
            // The method is invoked with a null target, so ShowClosingScreen must be static on the
            // facade. The unboxing cast throws if the method returns anything other than bool.
            Type type = Type.GetType("ValnoLia.Client.POSClosing.Facade, ValnoLia.Client.POSClosing");
            var output = type.GetMethod("ShowClosingScreen").Invoke(null, new object[] { parent });

            return (bool)output;

        }

        /// 
        /// This dynamic link allows us to call the POS OpeningScreen DLL code. 
        /// This will return a true / false value and invoke the Opening Screen
        /// 
        /// Windows Form object called Parent
        public static bool ShowOpeningScreen(Form parent)
        {
            // This uses the same static facade as the closing screen.
            Type type = Type.GetType("ValnoLia.Client.POSClosing.Facade, ValnoLia.Client.POSClosing");
            var output = type.GetMethod("ShowOpeningScreen").Invoke(null, new object[] { parent });

            return (bool)output;

        }

        /// 
        /// This dynamic link connects to the POSClosing module and shows the screen
        /// passing the parameters into the display.
        /// 
        /// Parent form
        /// batch id
        /// register
        /// location
        public static bool ShowEditScreen(Form parent, string batchId, string register, int location)
        {
            Type type = Type.GetType("ValnoLia.Client.POSClosing.Facade, ValnoLia.Client.POSClosing");
            // The arguments must match the target signature in order and in type: form, string,
            // string, int. Reflection throws on a mismatch.
            var output = type.GetMethod("ShowEditScreen").Invoke(null, new object[] { parent, batchId, register, location });

            return (bool)output;
        }

        public static System.Data.DataTable GetBusinessGroups()
        {
            Type type = Type.GetType("ValnoLia.Client.BusinessGroups.Facade, ValnoLia.Client.BusinessGroups");

            var output = type.GetMethod("GetBusinessGroups").Invoke(null, null);
            // A null comes back if the method returns something other than a DataTable.
            return output as System.Data.DataTable;
              
        }

        public static System.Data.DataTable GetDiscountGroups()
        {
            Type type = Type.GetType("ValnoLia.Client.BusinessGroups.Facade, ValnoLia.Client.BusinessGroups");

            var output = type.GetMethod("GetDiscountGroups").Invoke(null, null);
            return output as System.Data.DataTable;

        }

		public static void TestCardCalls()
		{
            // This loads the ClientLibrary assembly by name and calls a static method with no
            // arguments. Any exception from the target arrives wrapped in a
            // TargetInvocationException.
            Type type = Type.GetType("WirelessClient.Manage.Sales.CreditCardTransactionProcessor, ClientLibrary");
            type.GetMethod("TestCallPreRegisterSale").Invoke(null, null);
		}

	}

}
