/*
 * Serves data from m_qToolDataProvider to the page hosted in webBrowser1. SetDataAdapterApi
 * publishes the names of the callable methods to the page as window.dataAdapterExternalApi. Each
 * method marked DataAdapterExternalApi gets its result from a paired Get method and serializes it
 * to JSON with DataContractJsonSerializer. It then passes the JSON to the page's invoke function
 * under dataAdapter.<name of the calling method>, so the page receives results as script calls
 * rather than return values. Product lookups by UPC or IMEI are kept in the process-wide
 * HttpRuntime cache for ten seconds, so repeated requests for the same code reuse one lookup. The
 * file also declares two inner data holders and the shared static state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Contract.BusinessService;
using MelreVex.Wireless.Documents.Sales;
using ValnoLia.Common.Calculation;
using ValnoLia.Common.Calculation.Entities;
using ValnoLia.Client.BillPayment;
using ValnoLia.Client.Modules.BillPayment.Providers;
using ValnoLia.Client.Modules.BillPayment.QTool.Models;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.Contract.Coupons;
using System.Threading;
using System.Runtime.Serialization.Json;
using System.Text;
using ValnoLia.Modules.Contract.BillPayment;
using System.Data;
using Infragistics.Win.UltraWinToolbars;
using System.IO.Pipes;
using CefSharp;
using Infragistics.Win.UltraWinGrid;
using System.Web;
using System.Linq;

namespace ValnoLia.Client.Modules.BillPayment
{
	public partial class FrmWizard : ModalForm
	{
		#region Inner classes
		/// <summary>
		/// Plain data holder for transaction details. Every property is a get/set pair over its own
		/// backing field, and only DealercodeID is nullable.
		/// </summary>
		private class TransactionDefinition
		{
			private int _BundleId;
			public int BundleId
			{
				get { return _BundleId; }
				set { _BundleId = value; }
			}

			private int _ContractTypeId;
			public int ContractTypeId
			{
				get { return _ContractTypeId; }
				set { _ContractTypeId = value; }
			}

			private int _ContractTermId;
			public int ContractTermId
			{
				get { return _ContractTermId; }
				set { _ContractTermId = value; }
			}

			private string _ContractTerms;
			public string ContractTerms
			{
				get { return _ContractTerms; }
				set { _ContractTerms = value; }
			}

			private int _PlanCodeId;
			public int PlanCodeId
			{
				get { return _PlanCodeId; }
				set { _PlanCodeId = value; }
			}

			private int _ServicePlanId;
			public int ServicePlanId
			{
				get { return _ServicePlanId; }
				set { _ServicePlanId = value; }
			}

			private string _ApplicationId;
			public string ApplicationId
			{
				get { return _ApplicationId; }
				set { _ApplicationId = value; }
			}

			private DateTime _ActivationDate;
			public DateTime ActivationDate
			{
				get { return _ActivationDate; }
				set { _ActivationDate = value; }
			}

			private string _Description;
			public string Description
			{
				get { return _Description; }
				set { _Description = value; }
			}

			private string _PhoneUser;
			public string PhoneUser
			{
				get { return _PhoneUser; }
				set { _PhoneUser = value; }
			}

			private string _BillingAddressStreetOne;
			public string BillingAddressStreetOne
			{
				get { return _BillingAddressStreetOne; }
				set { _BillingAddressStreetOne = value; }
			}

			private string _BillingAddressStreetTwo;
			public string BillingAddressStreetTwo
			{
				get { return _BillingAddressStreetTwo; }
				set { _BillingAddressStreetTwo = value; }
			}

			private string _BillingAddressCity;
			public string BillingAddressCity
			{
				get { return _BillingAddressCity; }
				set { _BillingAddressCity = value; }
			}

			private string _BillingAddressState;
			public string BillingAddressState
			{
				get { return _BillingAddressState; }
				set { _BillingAddressState = value; }
			}

			private string _BillingAddressZip;
			public string BillingAddressZip
			{
				get { return _BillingAddressZip; }
				set { _BillingAddressZip = value; }
			}

			private string _PlanDescription;
			public string PlanDescription
			{
				get { return _PlanDescription; }
				set { _PlanDescription = value; }
			}

			private string _PhoneNumber;
			public string PhoneNumber
			{
				get { return _PhoneNumber; }
				set { _PhoneNumber = value; }
			}

			private string _Sim;
			public string Sim
			{
				get { return _Sim; }
				set { _Sim = value; }
			}

			private string _Pin;
			public string Pin
			{
				get { return _Pin; }
				set { _Pin = value; }
			}

			private int? _DealercodeID;
			public int? DealercodeID
			{
				get { return _DealercodeID; }
				set { _DealercodeID = value; }
			}

			private decimal _MonthlyFee;
			public decimal MonthlyFee
			{
				get { return _MonthlyFee; }
				set { _MonthlyFee = value; }
			}

			private string _PlanCode;
			public string PlanCode
			{
				get { return _PlanCode; }
				set { _PlanCode = value; }
			}
		}

		/// <summary>
		/// Plain data holder for one product line's price, discount, tax and cost values, each a
		/// get/set pair over its own field.
		/// </summary>
		private class ProductDefinition
		{
			private int _ProductId;
			public int ProductId
			{
				get { return _ProductId; }
				set { _ProductId = value; }
			}

			private string _Description;
			public string Description
			{
				get { return _Description; }
				set { _Description = value; }
			}

			private string _Serial;
			public string Serial
			{
				get { return _Serial; }
				set { _Serial = value; }
			}

			private decimal _SalePrice;
			public decimal SalePrice
			{
				get { return _SalePrice; }
				set { _SalePrice = value; }
			}

			private decimal _Discount;
			public decimal Discount
			{
				get { return _Discount; }
				set { _Discount = value; }
			}

			private decimal _Tax;
			public decimal Tax
			{
				get { return _Tax; }
				set { _Tax = value; }
			}

			private int _TaxCode;
			public int TaxCode
			{
				get { return _TaxCode; }
				set { _TaxCode = value; }
			}

			private decimal _TaxValue;
			public decimal TaxValue
			{
				get { return _TaxValue; }
				set { _TaxValue = value; }
			}

			private int _TaxMethod;
			public int TaxMethod
			{
				get { return _TaxMethod; }
				set { _TaxMethod = value; }
			}

			private decimal _ProductCost;
			public decimal ProductCost
			{
				get { return _ProductCost; }
				set { _ProductCost = value; }
			}

			private int _SystemCategory;
			public int SystemCategory
			{
				get { return _SystemCategory; }
				set { _SystemCategory = value; }
			}

			private decimal _MinPrice;
			public decimal MinPrice
			{
				get { return _MinPrice; }
				set { _MinPrice = value; }
			}

			private int _SaleTransactionId;
			public int SaleTransactionId
			{
				get { return _SaleTransactionId; }
				set { _SaleTransactionId = value; }
			}
		}

		#endregion Inner classes

		#region API Constants for Wizard
		internal static ServiceProvider WizardAPIProvider = null;
		public static FrmWizard OpenedWizard = null;
		public static Dictionary<string, Assembly> pluginsAssembles = new Dictionary<string, Assembly>();
		public static Hashtable preloadedFiles = new Hashtable();

		/// <summary>
		/// Evaluated once per type load. CreateCacheKey turns it into
		/// "QToolDataProvider_products_", and GetProductLookupWithCaching appends the UPC or IMEI
		/// to it.
		/// </summary>
		public static readonly string ProductsCacheKey = CreateCacheKey<QToolDataProvider>("products_");
		public static readonly string DataAdapterName = "dataAdapter";
		/// <summary>
		/// Static JSON array of four objects, each with a Code and a Text value.
		/// </summary>
		public static readonly string MPCSActionsJson =
		"[{\"Code\":\"ACT\",\"Text\":\"Activation\"},{\"Code\":\"REA\",\"Text\":\"Reactivation\"},{\"Code\":\"HU\",\"Text\":\"Handset Upgrade\"},{\"Code\":\"SC\",\"Text\":\"Subscriber Changes\"}]";

		/// <summary>
		/// Guards the one-time creation of the HttpRuntime instance inside the Cache property.
		/// </summary>
		private static object s_lock = new object();
		#endregion // API constants for Wizard

		#region API for WSWizard
		[DataAdapterExternalApi]
		public void SetDataAdapterApi()
		{
			// Collects the FrmWizard methods that carry DataAdapterExternalApiAttribute, including
			// this method itself.
			var methodsInfos = MelreVex.Wireless.Client.ReflectionHelper.GetTypeMethodInfosByAttr<FrmWizard>(typeof(DataAdapterExternalApiAttribute));
			var supportedMethodsNames = methodsInfos
				.Select(x => x.Name.Substring("Set".Length).Insert(0, "get")).ToArray();
			var supportedMethodsNamesJson = SerializeToJson(supportedMethodsNames);
			// Runs the script in the page so window.dataAdapterExternalApi holds the JSON array of
			// names. This has to happen after the document has loaded, because it goes through
			// webBrowser1.Document.
			webBrowser1.Document.InvokeScript("eval", new[] { "(function() {window.dataAdapterExternalApi=" + supportedMethodsNamesJson + ";})()" });
		}
		
		public CarrierModel[] GetAvailableCarrierModels()
		{
			return m_qToolDataProvider.GetAvaliableCarriers();
		}
		
		[DataAdapterExternalApi]
		public void SetAvailableCarrierModels()
		{
			SerializeAndSendJsonToBrowserControl(GetAvailableCarrierModels);
		}

		public DepartmentModel[] GetDepartmentsModels()
		{
			return m_qToolDataProvider.GetDepartmentsWithCategoriesAndProducts();
		}

		[DataAdapterExternalApi]
		public void SetDepartmentsModels()
		{
			SerializeAndSendJsonToBrowserControl(GetDepartmentsModels);
		}

		public ProductModel[] GetProductModelsBy(string upcOrImei)
		{
			var productLookUp = GetProductLookupWithCaching(upcOrImei);
			// Each ProductDescription in the lookup is copied into a new ProductModel. The cached
			// lookup object itself is not altered.
			var products = productLookUp.Products.Cast<ProductDescription>()
			                            .Select(x => new ProductModel().CopyDataFrom(x)).ToArray();
			return products;
		}

		[DataAdapterExternalApi]
		public void SetProductModelsBy(string upcOrImei)
		{
			SerializeAndSendJsonToBrowserControl(() => GetProductModelsBy(upcOrImei));
		}

		public ProductModel GetOneProductModel(string upcOrImei)
		{
			var productLookUp = GetProductLookupWithCaching(upcOrImei);
			ProductModel selectedProductModel = null;
			var productCatalogResponse = ProductCatalogDataSchemaConverter.ConvertFrom(productLookUp);
			// Shows the product selector modally over this form. When the user cancels, the method
			// returns null, and SetOneProductModel serializes that null to the page.
			var selectionDialog = new ValnoLia.Client.ProductCatalog.ProductSelectorForm(productCatalogResponse, upcOrImei);
			if (selectionDialog.ShowDialog(this) == DialogResult.OK)
			{
				var selectedProduct = selectionDialog.SelectedProduct;
				// Matches the choice back to the lookup by product id, comparing it
				// case-insensitively with the selector's Code, and by exact Serial. First throws
				// if nothing matches.
				var telecomProduct = productLookUp.Products.Cast<ProductDescription>()
				                                  .First(x => x.ProductID.ToString().ToUpper().Equals(selectedProduct.Code.ToUpper())
				                                              && x.Serial.Equals(selectedProduct.Serial));
				selectedProductModel = new ProductModel().CopyDataFrom(telecomProduct);
			}
			return selectedProductModel;
		}

		[DataAdapterExternalApi]
		public void SetOneProductModel(string upcOrImei)
		{
			SerializeAndSendJsonToBrowserControl(() => GetOneProductModel(upcOrImei));
		}

		public ContractTypeModel[] ContractTypeModels(int carrierId)
		{
			return m_qToolDataProvider.GetCarrierActiveContractTypes(carrierId);
		}
		
		[DataAdapterExternalApi]
		public void SetContractTypeModels(int carrierId)
		{
			SerializeAndSendJsonToBrowserControl(() => ContractTypeModels(carrierId));
		}
		
		public ContractTermModel[] ContractTermModels(int carrierId)
		{
			return m_qToolDataProvider.GetCarrierActiveContractTerms(carrierId);
		}

		[DataAdapterExternalApi]
		public void SetContractTermModels(int carrierId)
		{
			SerializeAndSendJsonToBrowserControl(() => ContractTermModels(carrierId));
		}

		public ServicePlanModel[] GetServicePlanModels(int carrierId)
		{
			return m_qToolDataProvider.GetCarrierActiveServicePlans(carrierId);
		}

		[DataAdapterExternalApi]
		public void SetServicePlanModels(int carrierId)
		{
			SerializeAndSendJsonToBrowserControl(() => GetServicePlanModels(carrierId));
		}

		public PlanOptionModel[] GetPlanOptionModels(string inJson)
		{
			return m_qToolDataProvider.GetPlanOptionModelsFor(DeserializeFromJson<PlanOptionModelsRequestData>(inJson));
		}

		[DataAdapterExternalApi]
		public void SetPlanOptionModels(string inJson)
		{
			SerializeAndSendJsonToBrowserControl(() => GetPlanOptionModels(inJson));
		}

		public PromoModel[] GetPromoModels(string inJson)
		{
			return m_qToolDataProvider.GetPromoModelsFor(DeserializeFromJson<PromoModelsRequestData>(inJson));
		}

		[DataAdapterExternalApi]
		public void SetPromoModels(string inJson)
		{
			SerializeAndSendJsonToBrowserControl(() => GetPromoModels(inJson));
		}

		public TaxModel GetProductTax(string inJson)
		{
			var request = DeserializeFromJson<ProductTaxRequestDataModel>(inJson);
			
			// Default used when no service plan is given. It carries only the request's
			// EquipmentRebate, and its Discount keeps the type's default value.
			ProductDescription dependableProductDescription = new ProductDescription { EquipmentRebate = request.EquipmentRebate };

			// With a service plan, the description from GetProductDescriptionStockActivation
			// replaces the default. Its Discount and EquipmentRebate are then used instead of the
			// request's rebate.
			if (request.ServicePlanId > 0)
			{
				dependableProductDescription = m_qToolDataProvider.GetProductDescriptionStockActivation(
				    request.ProductId, null, true,
				    request.ServicePlanId,
				    request.ContractTermId,
				    request.ContractTypeId,
				    0,
				    !string.IsNullOrEmpty(request.PlanOptionList) ? request.PlanOptionList : string.Empty);
			}

			var productItem = request.ConvertToProductItem();
			// The plan discount is added on top of the discount already converted from the
			// request, before tax is computed on the item.
			productItem.DiscountAmount += dependableProductDescription.Discount;
			productItem.EquipmentRebateAmount = dependableProductDescription.EquipmentRebate;
			// Each tuple from the provider maps to a Tax: Item1 is the id, Item2 the percent and
			// Item3 the amount.
			var taxes = m_qToolDataProvider.GetTaxListFor(request.ProductId)
			                               .Select(n => new Tax
			                                            {
			                                            	Id = n.Item1,
			                                            	Percent = n.Item2,
			                                            	TaxAmount = n.Item3 * 1
			                                            }).ToArray();
			
			// The total tax is the sum of the TaxAmount values the calculator returns for this
			// single item.
			var taxAmount = m_taxCalculator.Calculate(productItem, taxes, false).Sum(x => x.TaxAmount);
			int? instockQuantity = null;
			// Stock quantity is reported only when negative sales are disallowed and the product
			// is attribute-based or serialized; in every other case InStockQuantity stays null.
			if (!(bool)Config.GetConfigurationParameter("Sales.AllowNegativeSale"))
			{
				var currentProduct = pos.LookupProduct(request.ProductId);
				if (currentProduct.InventoryType == InventoryType.AttributeBasedInventory ||
				    currentProduct.InventoryType == InventoryType.SerializedInventory)
				{
					instockQuantity = currentProduct.Quantity;
				}
			}
			return new TaxModel
			       {
					   TaxValue = taxAmount,
					   DiscountAmount = request.DiscountAmount + dependableProductDescription.Discount,
			           EquipmentRebate = productItem.EquipmentRebateAmount,
			           InStockQuantity = instockQuantity
			       };
		}

		[DataAdapterExternalApi]
		public void SetProductTax(string inJson)
		{
			SerializeAndSendJsonToBrowserControl(() => GetProductTax(inJson));
		}

		public string GetQToolExternalSettingsPropertyValue(string propertyName)
		{
			// For an unknown property name, a JSON null is sent to the page from here before null
			// is returned.
			if (!currentProvider.properties.ContainsKey(propertyName))
			{
				SerializeAndSendJsonToBrowserControl<object>(() => null); //null
				return null;
			}
			return currentProvider.properties[propertyName];
		}

		[DataAdapterExternalApi]
		public void SetQToolExternalSettingsPropertyValue(string propertyName)
		{
			SerializeAndSendJsonToBrowserControl(() => GetQToolExternalSettingsPropertyValue(propertyName));
		}

		private CashRegisterProductLookUp GetProductLookupWithCaching(string upcOrImei)
		{
			// The key is per code. For example, the code 012345 gives
			// "QToolDataProvider_products_012345".
			var key = ProductsCacheKey + upcOrImei;
			var cachedProductLookUp = (CashRegisterProductLookUp) Cache.Get(key);
			if (cachedProductLookUp == null)
			{
				cachedProductLookUp = m_qToolDataProvider.GetProductDescriptionsLookup(upcOrImei);
				// Uses an absolute ten-second expiry with no sliding, so an entry is refreshed
				// from the provider at most ten seconds after it was stored, however often it is
				// read.
				Cache.Insert(key, cachedProductLookUp, null, DateTime.UtcNow.AddSeconds(10), System.Web.Caching.Cache.NoSlidingExpiration);
			}
			return cachedProductLookUp;
		}

		private void SerializeAndSendJsonToBrowserControl<T>(Func<T> getJsonDataFunc)
		{
			// The data function runs synchronously on the calling thread, and its whole result is
			// serialized before anything is sent to the page.
			var data = SerializeToJson(getJsonDataFunc.Invoke());
			InvokeDataAdapterJSFunc(data);
		}

		private object InvokeDataAdapterJSFunc(object argument)
		{
			// Builds the script function name from dataAdapter plus the name of a method found at
			// frame depth 3. That depth depends on how many calls sit between the public Set
			// method and this one, so adding or removing a wrapper in that chain changes which
			// name is used.
			var funcName = DataAdapterName + "." + MelreVex.Wireless.Client.ReflectionHelper.GetCallMethodName(3);
			return InvokeJSFunc(funcName, argument);
		}

		public void SaveEmbeddedBrowserHtml()
		{
			// Takes the first html element of the hosted document and writes its outer HTML as
			// UTF-8.
			HtmlElement element = webBrowser1.Document.GetElementsByTagName("html")[0];

			string desktopFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			// The timestamp holds only hour, minute, day and month. Two saves with the same value
			// write to the same file name, and File.WriteAllText replaces the earlier file.
			string timeStamp = DateTime.Now.ToString("HH-mm_dd-MM");
			string fileName = "embedded-browser-" + timeStamp + ".html";

			string pathToHtml = Path.Combine(desktopFolderPath, fileName);
			File.WriteAllText(pathToHtml, element.OuterHtml, Encoding.UTF8);
		}
		#endregion API for WSWizard

		#region Methods
		private static System.Web.Caching.Cache Cache
		{
			get
			{
				// Double-checked creation under s_lock: the outer test skips the lock once the
				// instance exists, and the inner test stops two threads that both passed the outer
				// test from each creating one.
				if (_httpRuntime == null)
				{
					try
					{
						Monitor.Enter(s_lock);
						if (_httpRuntime == null)
							_httpRuntime = new System.Web.HttpRuntime();
					}
					finally
					{
						Monitor.Exit(s_lock);
					}
				}
				// The static HttpRuntime.Cache is returned only after an HttpRuntime instance has
				// been constructed.
				return System.Web.HttpRuntime.Cache;
			}
		}

		private static string CreateCacheKey<TType>(string name)
		{
			// For example, CreateCacheKey<QToolDataProvider>("products_") returns
			// "QToolDataProvider_products_".
			return typeof(TType).Name + "_" + name;
		}

		private static T DeserializeFromJson<T>(string json)
		{
			var serializer = new DataContractJsonSerializer(typeof(T));
			T deserializedData;
			// The string is encoded as UTF-16 little-endian bytes, which the JSON reader of
			// DataContractJsonSerializer detects and accepts.
			using (var ms = new MemoryStream(Encoding.Unicode.GetBytes(json)))
			{
				deserializedData = (T)serializer.ReadObject(ms);
			}
			return deserializedData;
		}

		public static string SerializeToJson<T>(T data)
		{
			var serializer = new DataContractJsonSerializer(typeof(T));
			string jsonResponse = null;
			using (var ms = new MemoryStream())
			{
				// WriteObject leaves the stream positioned at its end, so the position is reset
				// before reading. The StreamReader's default UTF-8 decoding matches the
				// serializer's UTF-8 output.
				serializer.WriteObject(ms, data);
				using (var sr = new StreamReader(ms))
				{
					ms.Position = 0; //start reading from beginning
					jsonResponse = sr.ReadToEnd();
				}
			}
			return jsonResponse;
		}

		private string ConvertToExternalIntegrationLocalPath(string url)
		{
			return url.Replace("file:///", "").Replace("$integration/", "").Replace("/", @"\");
		}

		private object InvokeJSFunc(string funcName, object argument)
		{
			// Calls the page's own invoke function with the target function name and the argument,
			// and returns whatever the script returns.
			return webBrowser1.Document.InvokeScript("invoke", new[] { funcName, argument });
		}
		#endregion Methods
	}
}
