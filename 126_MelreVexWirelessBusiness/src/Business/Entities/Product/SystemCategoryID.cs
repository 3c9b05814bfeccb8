using System;

namespace Business.Entities.Product
{
	/// <summary>
	/// The system category of a catalog product (ps_Products.SystemCategory): what kind of
	/// product it is, which decides the pages of the product editor and how the register sells it.
	/// </summary>
	[Serializable]
	public enum SystemCategoryID
	{
		/// <summary>Any category (a filter, not a product's value).</summary>
		Any = -1,
		/// <summary>A plain product; a new product starts as one.</summary>
		Regular = 0,
		/// <summary>A device that may have a linked SIM product and be traded in.</summary>
		Cellphone = 1,
		Phone = Cellphone,
		Device = Cellphone,
		/// <summary>A SIM card that a device links to.</summary>
		SimCard = 2,
		Accessory = 3,
		Accessoreis = Accessory,
		Cellphone_Accessories = 4,
		Service = 5,
		RatePlan = 6,
		Addon = 7,
		Airtime = 8,
		InternetAirtimeCard = 9,
		Collectibles = 11,
		NoInventory = 12,
		Others = 13,
		PackageLocker = 14,
		PhysicalProduct = 15,
		ProductWithNoTax = 16,
		ProfitShareService = 17,
		RateInventory = 18,
		Supply = 19,
		Voucher = 20,
		Rental = 21,
		/// <summary>
		/// An adapter product: in the new discount mode it has no minimum sale price. No caller
		/// fixes its number; 22 is the next free one.
		/// </summary>
		Adapter = 22,
		eRegular = 101,
		eHardware = 102,
		eSim = 103,
		eWeb = 104,
		eUniversalPlan = 105,
		eResidual = 106,
		eLiveWirePlus = 107,
		eIpAdvanceRechargeable = 108,
		eAdvanceRechargeable = 109,
		eIPhoneTransfer = 110,
		eCommission = 111,
		Receipt = 23,
		SpecialOrder = 24,
		LimitedTimeOffer = 25,
		StandingOrder = 26,
		SpecialDepositOrder = 27,
		FutureOrder = 28,
		NewSale = 29,
		Upgrade = 30,
		Delivery = 31,
		ActivationFailed = 32,
		RebateEligible = 33,
		InKit = 34,
		IsObsolete = 35,
		ActivationEnabled = 36,
		ReturnMerchandise = 37,
		JobItem = 38,
		DateRestricted = 39,
		DigitalPlanEligible = 40,
		PlanRestricted = 41,
		DualPlanEligible = 42
	}
}
