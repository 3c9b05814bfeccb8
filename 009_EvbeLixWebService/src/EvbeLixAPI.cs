/*
 * Wraps a SOAP web service for bills, billers, customers and payments behind a client that manages
 * the login session. InternalClient turns each operation into a SOAP request through
 * SoapHttpClientProtocol.Invoke, sending its arguments in declared order and casting the first
 * element of the reply to the return type. Client holds the user ID, password, hardware ID and the
 * session ID from its last login. Every Client operation except ExportBillers first asks the
 * server whether that session is still valid, logs in again if it is not, and throws
 * UnauthorizedAccessException when the new session ID is below 1. Bill, Biller and Customer are
 * XML-serializable records that these calls send and receive.
 */
namespace EvbeLix.WebService {
    
    /// <summary>
    /// The binding namespace is the same one that every method attribute below uses for its request
    /// and response elements, so a change here has to be repeated in each
    /// SoapDocumentMethodAttribute.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="EvbeLixSvcSoap", Namespace="http://pop.evbelix.com/WebService/")]
    internal class InternalClient : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Only the endpoint is set here. Timeout and the other transport settings keep their
        /// SoapHttpClientProtocol defaults until a caller changes them, for example through
        /// Client.Timeout.
        /// </summary>
        public InternalClient(string ServiceURL) {
            this.Url = ServiceURL;
        }
        
        /// <summary>
        /// With literal use and wrapped parameters, the request body is one element named after the
        /// operation, and its children are the parameters, named and ordered as declared. Renaming
        /// or reordering a parameter therefore changes the message on the wire, not just the C#
        /// signature.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/Login", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Login(int UserID, string Password, string HardwareID) {
            // Invoke uses this string to find the method's SOAP metadata, so it must equal the
            // method name. The array must list the arguments in the order of the signature.
            object[] results = this.Invoke("Login", new object[] {
                    UserID,
                    Password,
                    HardwareID});
            // Invoke returns the deserialized reply as an object array whose first element is the
            // return value. Here that is the session ID, and Client treats any value below 1 as a
            // failed login.
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/CheckLogin", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckLogin(int UserID, int SessionID) {
            // Only the user ID and the session ID are sent. No hardware ID or password is needed
            // to check a session.
            object[] results = this.Invoke("CheckLogin", new object[] {
                    UserID,
                    SessionID});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/AddBill", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Bill AddBill(int UserID, string HardwareID, int SessionID, int CustomerID, int BillerID, string BillFriendlyName, string AccountNumber, string NameOnBill) {
            // Every authenticated operation sends UserID, HardwareID and SessionID first, in that
            // order, followed by its own arguments.
            object[] results = this.Invoke("AddBill", new object[] {
                    UserID,
                    HardwareID,
                    SessionID,
                    CustomerID,
                    BillerID,
                    BillFriendlyName,
                    AccountNumber,
                    NameOnBill});
            // The server returns the stored bill as a deserialized Bill, so the caller can read
            // the ID the server assigned.
            return ((Bill)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/AddBiller", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Biller AddBiller(int UserID, string HardwareID, int SessionID, string BillerName, string Address1, string Address2, string City, string State, string Zip, string PrimaryPhone, string EmailAddress) {
            // Address fields and contact details go through as plain strings; none are checked or
            // reformatted on this side.
            object[] results = this.Invoke("AddBiller", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        BillerName,
                        Address1,
                        Address2,
                        City,
                        State,
                        Zip,
                        PrimaryPhone,
                        EmailAddress});
            return ((Biller)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/AddCustomer", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Customer AddCustomer(int UserID, string HardwareID, int SessionID, string FirstName, string LastName, string Address1, string Address2, string City, string State, string Zip, string PrimaryPhone, string SecondaryPhone, string FaxNumber, string EmailAddress, string PersonalID) {
            // Fifteen arguments, three credentials plus twelve customer fields. EditCustomer
            // repeats the twelve fields in the same order after a CustomerID.
            object[] results = this.Invoke("AddCustomer", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        FirstName,
                        LastName,
                        Address1,
                        Address2,
                        City,
                        State,
                        Zip,
                        PrimaryPhone,
                        SecondaryPhone,
                        FaxNumber,
                        EmailAddress,
                        PersonalID});
            return ((Customer)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/AddPayment", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Payment AddPayment(int UserID, string HardwareID, int SessionID, int CustomerID, int BillID, double Amount, System.DateTime DueDate) {
            // Amount travels as a double and DueDate as an XML dateTime, both serialized from the
            // values exactly as given.
            object[] results = this.Invoke("AddPayment", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        CustomerID,
                        BillID,
                        Amount,
                        DueDate});
            return ((Payment)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/CancelPayment", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CancelPayment(int UserID, string HardwareID, int SessionID, int PaymentID) {
            // The boolean reply is passed back unchanged. The proxy adds no meaning of its own to
            // false.
            object[] results = this.Invoke("CancelPayment", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        PaymentID});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/EditCustomer", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool EditCustomer(int UserID, string HardwareID, int SessionID, int CustomerID, string FirstName, string LastName, string Address1, string Address2, string City, string State, string Zip, string PrimaryPhone, string SecondaryPhone, string FaxNumber, string EmailAddress, string PersonalID) {
            // Same field order as AddCustomer, with CustomerID inserted after the credentials to
            // pick the record to overwrite.
            object[] results = this.Invoke("EditCustomer", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        CustomerID,
                        FirstName,
                        LastName,
                        Address1,
                        Address2,
                        City,
                        State,
                        Zip,
                        PrimaryPhone,
                        SecondaryPhone,
                        FaxNumber,
                        EmailAddress,
                        PersonalID});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/ExportBillers", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Biller[] ExportBillers() {
            // An empty argument array: unlike every other operation here, no user, hardware or
            // session ID is sent, so the request carries no credentials.
            object[] results = this.Invoke("ExportBillers", new object[0]);
            // The whole biller list arrives in one reply. Its size is what makes the longer
            // timeouts in Client.ExportBillers useful.
            return ((Biller[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/FindBill", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FindBill(int UserID, string HardwareID, int SessionID, int CustomerID, int BillerID, string AccountNumber) {
            // Returns only an integer bill ID, not a Bill. A caller that needs the record follows
            // up with GetBill.
            object[] results = this.Invoke("FindBill", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        CustomerID,
                        BillerID,
                        AccountNumber});
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/FindBillers", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Biller[] FindBillers(int UserID, string HardwareID, int SessionID, string BillerName, string AccountNumber) {
            // Both search strings are sent as given, including null or empty values; how they
            // combine is decided by the server.
            object[] results = this.Invoke("FindBillers", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        BillerName,
                        AccountNumber});
            return ((Biller[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/FindCustomers", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Customer[] FindCustomers(int UserID, string HardwareID, int SessionID, string CustomerLastName, string CustomerPersonalID) {
            // FindCustomers and FindCustomersWithPayments take identical arguments and differ only
            // in the operation name sent.
            object[] results = this.Invoke("FindCustomers", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        CustomerLastName,
                        CustomerPersonalID});
            return ((Customer[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/FindCustomersWithPayments", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Customer[] FindCustomersWithPayments(int UserID, string HardwareID, int SessionID, string CustomerLastName, string CustomerPersonalID) {
            object[] results = this.Invoke("FindCustomersWithPayments", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        CustomerLastName,
                        CustomerPersonalID});
            return ((Customer[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/FindPayments", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Payment[] FindPayments(int UserID, string HardwareID, int SessionID, int CustomerID, int BillID) {
            // Both IDs are always sent; this proxy does not choose between them.
            object[] results = this.Invoke("FindPayments", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        CustomerID,
                        BillID});
            return ((Payment[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/GetBill", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Bill GetBill(int UserID, string HardwareID, int SessionID, int BillID) {
            // The single-record getters that follow share this shape: three credentials plus one
            // ID, and one object cast from results[0].
            object[] results = this.Invoke("GetBill", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        BillID});
            return ((Bill)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/GetBiller", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Biller GetBiller(int UserID, string HardwareID, int SessionID, int BillerID) {
            object[] results = this.Invoke("GetBiller", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        BillerID});
            return ((Biller)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/GetCustomer", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Customer GetCustomer(int UserID, string HardwareID, int SessionID, int CustomerID) {
            object[] results = this.Invoke("GetCustomer", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        CustomerID});
            return ((Customer)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/GetCustomerWithPayments", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Customer GetCustomerWithPayments(int UserID, string HardwareID, int SessionID, int CustomerID) {
            // Same arguments as GetCustomer, but a different operation name, so the server can
            // return a differently populated Customer.
            object[] results = this.Invoke("GetCustomerWithPayments", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        CustomerID});
            return ((Customer)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pop.evbelix.com/WebService/GetPayment", RequestNamespace="http://pop.evbelix.com/WebService/", ResponseNamespace="http://pop.evbelix.com/WebService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Payment GetPayment(int UserID, string HardwareID, int SessionID, int PaymentID) {
            // Returns a Payment, a type whose definition lives outside this namespace block.
            object[] results = this.Invoke("GetPayment", new object[] {
                        UserID,
                        HardwareID,
                        SessionID,
                        PaymentID});
            return ((Payment)(results[0]));
        }
    }
    
    /// <summary>
    /// XmlSerializer builds instances through the parameterless constructor and fills them through
    /// the public properties. That means each property needs both a getter and a setter to survive
    /// a round trip, and the property names (ID, FriendlyName and so on) become the XML element
    /// names.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pop.evbelix.com/WebService/")]
    public class Bill {
        
        private int _BillID;
        
        private int _BillerID;
        
        private int _CustomerID;
        
        private string _BillFriendlyName;
        
        private string _AccountNumber;
        
        private string _NameOnBill;
        
        /// <summary>
        /// Untyped list; each constructor path creates it empty. The only way it becomes null is if
        /// the setter is given null.
        /// </summary>
        private System.Collections.ArrayList _Payments;
        
        /// <summary>
        /// Used by the deserializer and as the base of the other constructors. Left here, the ID
        /// stays 0.
        /// </summary>
        public Bill() {
            _Payments = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Sets the ID to -1, not the default 0, so a bill built from its fields alone carries -1
        /// until something assigns a real ID.
        /// </summary>
        public Bill(int BillerID, int CustomerID, string FriendlyName, string AccountNumber, string NameOnBill) : 
                this() {
            _BillID = -1;
            _BillerID = BillerID;
            _CustomerID = CustomerID;
            _BillFriendlyName = FriendlyName;
            _AccountNumber = AccountNumber;
            _NameOnBill = NameOnBill;
        }
        
        public Bill(int BillID, int BillerID, int CustomerID, string FriendlyName, string AccountNumber, string NameOnBill) : 
                this(BillerID, CustomerID, FriendlyName, AccountNumber, NameOnBill) {
            _BillID = BillID;
        }
        
        /// <summary>
        /// Backed by _BillID but exposed as ID, so the serialized element is named ID.
        /// </summary>
        public int ID {
            get {
                return _BillID;
            }
            set {
                _BillID = value;
            }
        }
        
        public int BillerID {
            get {
                return _BillerID;
            }
            set {
                _BillerID = value;
            }
        }
        
        public int CustomerID {
            get {
                return _CustomerID;
            }
            set {
                _CustomerID = value;
            }
        }
        
        /// <summary>
        /// The backing field is _BillFriendlyName and the AddBill parameter is BillFriendlyName,
        /// but the serialized element follows this property name, FriendlyName.
        /// </summary>
        public string FriendlyName {
            get {
                return _BillFriendlyName;
            }
            set {
                _BillFriendlyName = value;
            }
        }
        
        public string AccountNumber {
            get {
                return _AccountNumber;
            }
            set {
                _AccountNumber = value;
            }
        }
        
        public string NameOnBill {
            get {
                return _NameOnBill;
            }
            set {
                _NameOnBill = value;
            }
        }
        
        /// <summary>
        /// The list is returned by reference, so adding to it changes this bill's contents
        /// directly.
        /// </summary>
        public System.Collections.ArrayList Payments {
            get {
                return _Payments;
            }
            set {
                _Payments = value;
            }
        }
    }
    
    /// <summary>
    /// Serialized like Bill: the parameterless constructor plus public read/write properties define
    /// what crosses the wire.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pop.evbelix.com/WebService/")]
    public class Biller {
        
        private int _BillerID;
        
        private string _BillerName;
        
        private BillerType _BillerType;
        
        private string _Industry;
        
        private string[] _Aliases;
        
        public Biller() {
            // Defaults for the shorter constructors: every biller starts as OutOfNetwork with an
            // empty alias array rather than a null one.
            this._BillerType = BillerType.OutOfNetwork;
            this._Aliases = new string[0];
        }
        
        public Biller(int BillerID, string BillerName) : 
                this() {
            _BillerID = BillerID;
            _BillerName = BillerName;
        }
        
        public Biller(int BillerID, string BillerName, BillerType Type) : 
                this(BillerID, BillerName) {
            // Overwrites the OutOfNetwork default set by the parameterless constructor.
            _BillerType = Type;
        }
        
        public Biller(int BillerID, string BillerName, BillerType Type, string Industry) : 
                this(BillerID, BillerName, Type) {
            _Industry = Industry;
        }
        
        public Biller(int BillerID, string BillerName, BillerType Type, string Industry, string[] Aliases) : 
                this(BillerID, BillerName, Type, Industry) {
            // Stored as passed, so passing null replaces the empty-array default with null, and
            // the caller's array is shared with this biller.
            _Aliases = Aliases;
        }
        
        public int ID {
            get {
                return _BillerID;
            }
            set {
                _BillerID = value;
            }
        }
        
        public string Name {
            get {
                return _BillerName;
            }
            set {
                _BillerName = value;
            }
        }
        
        public BillerType Type {
            get {
                return _BillerType;
            }
            set {
                _BillerType = value;
            }
        }
        
        public string Industry {
            get {
                return _Industry;
            }
            set {
                _Industry = value;
            }
        }
        
        /// <summary>
        /// Arrays are reference types, so the getter hands out the biller's own array; changing an
        /// element changes this biller.
        /// </summary>
        public string[] Aliases {
            get {
                return _Aliases;
            }
            set {
                _Aliases = value;
            }
        }
    }
    
    /// <summary>
    /// Serialized the same way as Bill and Biller. A record may come back with its Bills list
    /// filled, depending on which operation returned it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pop.evbelix.com/WebService/")]
    public class Customer {
        
        private int _CustomerID;
        
        private string _FirstName;
        
        private string _LastName;
        
        private string _Address1;
        
        private string _Address2;
        
        private string _City;
        
        private string _State;
        
        private string _Zip;
        
        private string _PrimaryPhone;
        
        private string _SecondaryPhone;
        
        private string _FaxNumber;
        
        private string _EmailAddress;
        
        private string _PersonalID;
        
        private System.Collections.ArrayList _Bills;
        
        public Customer() {
            // Only the list is created here; the ID defaults to 0.
            _Bills = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// This constructor does not chain to the parameterless one; it creates its own Bills list.
        /// Any field setup added to the parameterless constructor has to be repeated here.
        /// </summary>
        public Customer(int CustomerID) {
            _CustomerID = CustomerID;
            _Bills = new System.Collections.ArrayList();
        }
        
        public int ID {
            get {
                return _CustomerID;
            }
            set {
                _CustomerID = value;
            }
        }
        
        public string FirstName {
            get {
                return _FirstName;
            }
            set {
                _FirstName = value;
            }
        }
        
        public string LastName {
            get {
                return _LastName;
            }
            set {
                _LastName = value;
            }
        }
        
        public string Address1 {
            get {
                return _Address1;
            }
            set {
                _Address1 = value;
            }
        }
        
        public string Address2 {
            get {
                return _Address2;
            }
            set {
                _Address2 = value;
            }
        }
        
        public string City {
            get {
                return _City;
            }
            set {
                _City = value;
            }
        }
        
        public string State {
            get {
                // The stored value is kept as given, but each read returns it upper-cased in the
                // current culture, and null stays null. For example, setting "ca" reads back as
                // "CA". Because the serializer reads through this getter, outgoing XML carries the
                // upper-case form.
                return (_State == null) ? null : _State.ToUpper();
            }
            set {
                _State = value;
            }
        }
        
        public string Zip {
            get {
                return _Zip;
            }
            set {
                _Zip = value;
            }
        }
        
        public string PrimaryPhone {
            get {
                return _PrimaryPhone;
            }
            set {
                _PrimaryPhone = value;
            }
        }
        
        public string SecondaryPhone {
            get {
                return _SecondaryPhone;
            }
            set {
                _SecondaryPhone = value;
            }
        }
        
        public string FaxNumber {
            get {
                return _FaxNumber;
            }
            set {
                _FaxNumber = value;
            }
        }
        
        public string EmailAddress {
            get {
                return _EmailAddress;
            }
            set {
                _EmailAddress = value;
            }
        }
        
        public string PersonalID {
            get {
                return _PersonalID;
            }
            set {
                _PersonalID = value;
            }
        }
        
        /// <summary>
        /// Shared by reference like Bill.Payments; the setter accepts null.
        /// </summary>
        public System.Collections.ArrayList Bills {
            get {
                return _Bills;
            }
            set {
                _Bills = value;
            }
        }
    }
    
    public class Client {
        
        /// <summary>
        /// Created once in the constructor. The Url and Timeout properties pass their values
        /// through to this proxy, so they act on every later call.
        /// </summary>
        private InternalClient _Client;
        
        private int _UserID;
        
        /// <summary>
        /// Write-only from outside. It is sent to the server only by Login.
        /// </summary>
        private string _Password;
        
        /// <summary>
        /// Stays 0 until the first Login, and each Login overwrites it with the server's reply,
        /// including a failed reply below 1.
        /// </summary>
        private int _SessionID;
        
        private string _HardwareID;
        
        private string _Url;
        
        public Client(string ServiceURL, int UserID, string Password, string HardwareID) {
            // Url is assigned while _Client is still null, so the setter's write-through is
            // skipped; the proxy then receives ServiceURL directly below. No request is made here,
            // because the first login happens lazily on the first authenticated call.
            this.Url = ServiceURL;
            this.UserID = UserID;
            this.Password = Password;
            this.HardwareID = HardwareID;
            _Client = new InternalClient(ServiceURL);
        }
        
        public int UserID {
            get {
                return _UserID;
            }
            set {
                _UserID = value;
            }
        }
        
        public string Password {
            // There is no getter, so the password can be replaced but not read back from the
            // client.
            set {
                _Password = value;
            }
        }
        
        public int SessionID {
            // Read-only to callers; only Login changes the value.
            get {
                return _SessionID;
            }
        }
        
        public string HardwareID {
            get {
                return _HardwareID;
            }
            set {
                _HardwareID = value;
            }
        }
        
        public string Url {
            get {
                return _Url;
            }
            set {
                _Url = value;
                // The null check is needed because the constructor assigns Url before the proxy
                // exists. Setting Url later moves all calls to the new endpoint, but the old
                // session ID is kept until the next CheckLogin rejects it.
                if ((_Client != null)) {
                    _Client.Url = value;
                }
            }
        }
        
        public int Timeout {
            get {
                // Delegates to the proxy, whose Timeout is in milliseconds. It applies to every
                // request this client makes, including the CheckLogin and Login requests added
                // before each operation.
                return _Client.Timeout;
            }
            set {
                _Client.Timeout = value;
            }
        }
        
        private bool Authorized {
            get {
                // Not cached: each read makes a CheckLogin request to the server.
                return this.CheckLogin();
            }
        }
        
        /// <summary>
        /// Internal Use Only. Attempt to login.
        /// </summary>
        public int Login() {
            // The reply is stored before it is returned, so a failed attempt replaces a session ID
            // that was previously valid.
            _SessionID = _Client.Login(_UserID, _Password, _HardwareID);
            return _SessionID;
        }
        
        /// <summary>
        /// Internal Use Only. Verify login session status.
        /// </summary>
        public bool CheckLogin() {
            // Sends whatever session ID is held. Before any login that is 0, and the server's
            // answer decides whether the operations below log in.
            return _Client.CheckLogin(_UserID, _SessionID);
        }
        
        /// <summary>
        /// Adds a Bill Object to the database, creating necissary database entries as required.
        /// </summary>
        /// <param name="CustomerID">The ID of the Customer you are adding the bill to.</param>
        /// <param name="BillerID">Biller ID</param>
        /// <param name="BillFriendlyName">Bill Friendly Name (CellPhone, Gas, Car, etc...)</param>
        /// <param name="AccountNumber">Account Number</param>
        /// <param name="NameOnBill">Name on the bill.</param>
        public Bill AddBill(int CustomerID, int BillerID, string BillFriendlyName, string AccountNumber, string NameOnBill) {
            // Pattern shared by every authenticated operation. Right after construction _SessionID
            // is 0; if the server answers false, Login runs, and if it returns, say, 42, that
            // value is stored and sent in the request below. If Login returns 0 or a negative
            // number, the method throws without retrying. One call can therefore cost up to three
            // requests: check, login, operation.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            // The freshly stored _SessionID is read here, after the check, so a re-login takes
            // effect in this same call.
            return _Client.AddBill(_UserID, _HardwareID, _SessionID, CustomerID, BillerID, BillFriendlyName, AccountNumber, NameOnBill);
        }
        
        /// <summary>
        /// Adds a Biller Object to the database, creating necissary database entries as required.
        /// </summary>
        public Biller AddBiller(string BillerName, string Address1, string Address2, string City, string State, string Zip, string PrimaryPhone, string EmailAddress) {
            // Authorized is read again for each call; no result is reused from an earlier method.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            // Credentials are taken from the client's fields, so the biller is added under
            // whatever user and hardware ID are set when this line runs.
            return _Client.AddBiller(_UserID, _HardwareID, _SessionID, BillerName, Address1, Address2, City, State, Zip, PrimaryPhone, EmailAddress);
        }
        /// <summary>
        /// Adds a Customer Object to the database, creating necissary database entries as required.
        /// </summary>
        public Customer AddCustomer(string FirstName, string LastName, string Address1, string Address2, string City, string State, string Zip, string PrimaryPhone, string SecondaryPhone, string FaxNumber, string EmailAddress, string PersonalID) {
            // An exception thrown by the SOAP layer during CheckLogin or Login is not caught here;
            // it reaches the caller instead of UnauthorizedAccessException.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            // Arguments pass straight through; the returned Customer is whatever the server sends
            // back.
            return _Client.AddCustomer(_UserID, _HardwareID, _SessionID, FirstName, LastName, Address1, Address2, City, State, Zip, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress, PersonalID);
        }
        
        /// <summary>
        /// Adds a payment to an existing bill, This is the method used to create Payment requests.
        /// </summary>
        /// <param name="CustomerID">ID of the Customer</param>
        /// <param name="BillID">ID of the Bill</param>
        /// <param name="Amount">The amount of the bill payment.</param>
        /// <param name="DueDate">The Date this bill is due.</param>
        public Payment AddPayment(int CustomerID, int BillID, double Amount, System.DateTime DueDate) {
            // Reaching the request below needs either a valid session or a login that returned a
            // session ID of 1 or more.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            // Amount and DueDate are sent unchanged; no range or date check happens on this side.
            return _Client.AddPayment(_UserID, _HardwareID, _SessionID, CustomerID, BillID, Amount, DueDate);
        }
        
        /// <summary>
        /// Cancels a payment.
        /// </summary>
        /// <param name="PaymentID">The Unique ID of the payment.</param>
        public bool CancelPayment(int PaymentID) {
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            // The boolean result is returned as the server gives it, with no retry on false.
            return _Client.CancelPayment(_UserID, _HardwareID, _SessionID, PaymentID);
        }
        
        /// <summary>
        /// Edits an existing customer record.
        /// </summary>
        public bool EditCustomer(int CustomerID, string FirstName, string LastName, string Address1, string Address2, string City, string State, string Zip, string PrimaryPhone, string SecondaryPhone, string FaxNumber, string EmailAddress, string PersonalID) {
            // A rejected login throws here, so false from this method only ever comes from the
            // server's reply to EditCustomer.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            // All twelve fields are sent each time, so a null or empty argument goes to the server
            // like any other value.
            return _Client.EditCustomer(_UserID, _HardwareID, _SessionID, CustomerID, FirstName, LastName, Address1, Address2, City, State, Zip, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress, PersonalID);
        }
        
        /// <summary>
        /// Returns an array of Biller objects inside the Biller Table.
        /// </summary>
        public Biller[] ExportBillers() {
            // Skips the authorization check and sends no credentials; it uses the shared proxy, so
            // it also uses this client's Timeout.
            return _Client.ExportBillers();
        }
        
        /// <summary>
        /// Created as a work around to setting the timeout parameters. This static method will allow you to call the ExportBillers
        /// webservice method without going through the client class. The only parameter you must specify is the URL of the service
        /// </summary>
        public static Biller[] ExportBillers(string Url) {
            // Builds a separate proxy for each call, independent of any Client instance, its
            // session or its timeout.
            InternalClient newClient = new InternalClient(Url);
            // Timeout is in milliseconds, so 500000 allows 500 seconds, a little over eight
            // minutes, for the reply.
            newClient.Timeout = 500000;
            return newClient.ExportBillers();
        }
        
        /// <summary>
        /// Created as a work around to setting the timeout parameters. This static method will allow you to call the ExportBillers
        /// webservice method without going through the client class. The only parameter you must specify is the URL of the service
        /// as well as the required timeout.
        /// </summary>
        public static Biller[] ExportBillers(string Url, int Timeout) {
            // Also builds a separate proxy per call, but takes its timeout from the caller.
            InternalClient newClient = new InternalClient(Url);
            // Passed through unchanged in milliseconds; no range check is made here.
            newClient.Timeout = Timeout;
            return newClient.ExportBillers();
        }
        
        /// <summary>
        /// Returns the BillID of a bill that match the specified criteria.
        /// </summary>
        /// <param name="CustomerID">ID of the Customer</param>
        /// <param name="BillerID">ID of the Biller</param>
        /// <param name="AccountNumber">Account Number</param>
        public int FindBill(int CustomerID, int BillerID, string AccountNumber) {
            // Same check-then-login step as the other operations, made before the lookup request.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            // Returns the ID from the server without wrapping it; the caller interprets values
            // such as 0 or negatives.
            return _Client.FindBill(_UserID, _HardwareID, _SessionID, CustomerID, BillerID, AccountNumber);
        }
        
        /// <summary>
        /// Search for Biller Objects matching the Payee Name or the Account Number.
        /// </summary>
        /// <param name="BillerName"> The name or alias of the payee.</param>
        /// <param name="AccountNumber">Account Number.</param>
        public Biller[] FindBillers(string BillerName, string AccountNumber) {
            // Both search values are forwarded even if one is null or empty.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            // The credentials sent are the client's fields as they stand after the possible
            // re-login above.
            return _Client.FindBillers(_UserID, _HardwareID, _SessionID, BillerName, AccountNumber);
        }
        
        /// <summary>
        /// Search for Customers based upon the LastName and the PersonalID of a Customer.
        /// </summary>
        public Customer[] FindCustomers(string CustomerLastName, string CustomerPersonalID) {
            // The two-argument search, which the one-argument overload below calls.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            return _Client.FindCustomers(_UserID, _HardwareID, _SessionID, CustomerLastName, CustomerPersonalID);
        }
        
        /// <summary>
        /// Search for Customers based upon the LastName of a Customer.
        /// </summary>
        public Customer[] FindCustomers(string CustomerLastName) {
            // This check is repeated inside the overload called below, so even with a valid
            // session a call makes two CheckLogin requests before the search.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            // Sends an empty string, not null, as the personal ID, through the two-argument
            // overload.
            return this.FindCustomers(CustomerLastName, string.Empty);
        }
        
        /// <summary>
        /// Search for Customers based upon the LastName and the PersonalID of a Customer, with their payments.
        /// </summary>
        public Customer[] FindCustomersWithPayments(string CustomerLastName, string CustomerPersonalID) {
            // Same login handling as FindCustomers; only the operation sent differs.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            return _Client.FindCustomersWithPayments(_UserID, _HardwareID, _SessionID, CustomerLastName, CustomerPersonalID);
        }
        /// <summary>
        /// Returns an array of Payment objects associated with the specified CustomerID, or the specified BillID.
        /// </summary>
        public Payment[] FindPayments(int CustomerID, int BillID) {
            // Both IDs are forwarded as given; the client does not choose between them.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            // The payment array is returned as deserialized.
            return _Client.FindPayments(_UserID, _HardwareID, _SessionID, CustomerID, BillID);
        }
        /// <summary>
        /// Returns the matching Bill Object. Throws an UnauthorizedAccessException when the user cannot be logged in.
        /// </summary>
        public Bill GetBill(int BillID) {
            // A re-login here updates SessionID for every later call on this client as well.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            return _Client.GetBill(_UserID, _HardwareID, _SessionID, BillID);
        }
        
        /// <summary>
        /// Returns the Biller object associated with the BillerID
        /// </summary>
        public Biller GetBiller(int BillerID) {
            // Follows the same check, login and throw sequence as the getters around it.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            return _Client.GetBiller(_UserID, _HardwareID, _SessionID, BillerID);
        }
        
        /// <summary>
        /// Return the Customer Object associated with the specified CustomerID
        /// </summary>
        /// <param name="CustomerID">The ID of the customer to retrieve from the database.</param>
        public Customer GetCustomer(int CustomerID) {
            // Same check, login and throw sequence as the other single-record getters.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            return _Client.GetCustomer(_UserID, _HardwareID, _SessionID, CustomerID);
        }
        
        /// <summary>
        /// Returns the matching Customer Object populated with Payments.
        /// </summary>
        public Customer GetCustomerWithPayments(int CustomerID) {
            // The same arguments as GetCustomer, sent to GetCustomerWithPayments so the server can
            // return the customer with payments filled in.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            return _Client.GetCustomerWithPayments(_UserID, _HardwareID, _SessionID, CustomerID);
        }
        
        /// <summary>
        /// Return the Payment Object associated with the specified PaymentID
        /// </summary>
        /// <param name="PaymentID">The ID of the payment to retrieve</param>
        public Payment GetPayment(int PaymentID) {
            // The last authenticated operation. Like the rest, it throws
            // UnauthorizedAccessException only when a needed re-login returns below 1.
            if ((this.Authorized == false)) {
                if (this.Login() < 1) {
                    throw new System.UnauthorizedAccessException("User is not authorized to execute this method.");
                }
            }
            // The session ID sent is the one stored by the most recent Login, on this call or an
            // earlier one.
            return _Client.GetPayment(_UserID, _HardwareID, _SessionID, PaymentID);
        }
    }
    
    internal class NamespaceDoc {
        public NamespaceDoc() {
        }
    }
}
