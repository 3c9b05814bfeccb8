/*
 * Builds the screen used to change an ESN during activation: either a plain default screen or,
 * when the activation comes from the BILLPAYMENT_BOOST external service and the ePay promo
 * discount setting is on, a Boost exchange screen wrapped around a default one. Both paths end in
 * SubscribeOnActivationScreenEventHandlers. It copies the owner's cash register onto the new
 * screen and forwards its exchange-completed and history-updated events to the owning activation
 * screen.
 */
using System;
using System.Collections.Generic;
using ValnoLia.Client.BillPayment.Services;
using MelreVex.DataValidation.Interfaces;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Products;
using SimpleInjector;
using WirelessClient.Manage.Accounts.Exchange;

namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// Chooses appropriate screen to serve ESN changing process.
	/// </summary>
	public class ActivationEsnChangeScreenFactory : IActivationEsnChangeScreenFactory
	{
		/// <summary>
		/// Return base (default) screen without any suitable checking
		/// </summary>
		/// <param name="activationScreen">Owner screen (activation screen)</param>
		public ActivationESNChangeScreen CreateDefault(ActivationScreen activationScreen,
			IDataValidator esnValidator, IDataValidator simValidator)
		{
			var esnChangeScreen = new ActivationESNChangeScreen(activationScreen, esnValidator, simValidator);
			return SubscribeOnActivationScreenEventHandlers(esnChangeScreen, activationScreen);
		}

		public static readonly string BILLPAYMENT_BOOST = "BILLPAYMENT_BOOST";
		public static readonly string Sales_UseePayPromoServiceDiscount = "Sales.UseePayPromoServiceDiscount";
		public ActivationESNChangeScreen CreateSuitable(ActivationScreen activationScreen,
			IDataValidator esnValidator, IDataValidator simValidator)
		{
			ActivationESNChangeScreen esnChangeScreen = null;

			Container container = SimpleInjectorContainer.Instance;
			// Read once per call. A missing parameter gives null, which IsEpayPromoEnabled treats
			// as disabled.
			var useEPayPromoServiceDiscount = Config.GetConfigurationParameter(Sales_UseePayPromoServiceDiscount)?.ToString();

			// Each entry pairs a test on the activation with the screen to use, and the first
			// entry whose test passes wins. Values are built while the dictionary is filled, so
			// the Boost screen and its inner default screen already exist before any test runs.
			var suitableEsnChangeScreens = new Dictionary<Func<IActivation, bool>, ActivationESNChangeScreen>
			{
				{
					(activation) => IsBoostAppSuitable(activation, useEPayPromoServiceDiscount),
					new BoostAppExchangeScreen(CreateDefault(activationScreen, esnValidator, simValidator), activationScreen, container.GetInstance<IWizardUrlBuilder>()).ActivationEsnChangeScreen
				}
			};

			foreach (var suitableEsnChangeScreen in suitableEsnChangeScreens)
			{
				// The owner screen itself is passed as the IActivation. When no test passes,
				// esnChangeScreen stays null and that null is returned to the caller unchanged.
				if (suitableEsnChangeScreen.Key(activationScreen))
				{
					esnChangeScreen = suitableEsnChangeScreen.Value;
					break;
				}
			}
			return SubscribeOnActivationScreenEventHandlers(esnChangeScreen, activationScreen);
		}

		/// <summary>
		/// Subscribes on screen event handlers to pass them into activation screen
		/// </summary>
		private ActivationESNChangeScreen SubscribeOnActivationScreenEventHandlers(ActivationESNChangeScreen activationEsnChangeScreen, ActivationScreen activation)
		{
			// A null in either argument skips all wiring and hands back the screen as given.
			if (activationEsnChangeScreen == null || activation == null)
			{
				return activationEsnChangeScreen;
			}

			activationEsnChangeScreen.ParentCashRegister = activation.ParentCashRegister;
			activationEsnChangeScreen.OnESNExchangeCompleletedEvent += activation.OnESNExchangeCompleleted;
			activationEsnChangeScreen.OnESNHistocialRecordUpdatedEvent += activation.OnESNHistocialRecordUpdated;
			return activationEsnChangeScreen;
		}

		private bool IsActivationFromExternalService(IActivation activation, string extenalServiceCode)
		{
			// Compares the carrier's reference number with the service code, ignoring case, so
			// "billpayment_boost" also matches.
			return string.Equals(extenalServiceCode, activation.Carrier.ReferenceNumber, StringComparison.OrdinalIgnoreCase);
		}


		private bool IsEpayPromoEnabled(string useEPayPromoServiceDiscount)
		{
			// Only "Y" or "y" enables the promo. Null, empty or any other value disables it.
			return string.Equals("Y", useEPayPromoServiceDiscount, System.StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Checks if BOOST (BILLPAYMENT_BOOST) external service is suitable to serve activation.
		/// </summary>
		private bool IsBoostAppSuitable(IActivation activation, string useEPayPromoServiceDiscount)
		{
			return IsActivationFromExternalService(activation, BILLPAYMENT_BOOST) &&
			   IsEpayPromoEnabled(useEPayPromoServiceDiscount);
		}

	}
}
