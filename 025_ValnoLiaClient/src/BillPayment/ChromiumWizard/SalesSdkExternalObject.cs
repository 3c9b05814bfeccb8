/*
 * Lets script running in the hosted Chromium page drive the bill-payment wizard: each public
 * method forwards to the wizard form or the sales SDK object, passing complex values as JSON text
 * in both directions. Calls that touch UI or raise events are marshalled through the browser
 * control's Invoke, which blocks the caller until the delegate finishes, so results captured
 * inside the delegate are ready afterwards. The injection, ignore-header and change-header rule
 * collections live on the SDK object and are added to, cleared and read back here. Confirmation
 * calls locate the sale item whose URL matches the wizard's start URL and write a success or
 * failure status onto it. Name/value pairs stored through the local-variable methods sit in a
 * static concurrent dictionary, so every instance in the process sees the same values.
 */
using DaldeNo.Api;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using ValnoLia.Client.Modules.BillPayment;
using ValnoLia.Client.Modules.BillPayment.QTool.Models;
using ValnoLia.Common;
using MelreVex.Wireless.Contract.Security;
using ValnoLia.Service.Contract;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using wscommon;
using CefSharp;
using CefSharp.WinForms;
using System.Xml.Linq;

namespace ValnoLia.Client.BillPayment.ChromiumWizard
{
    /// <summary>
    /// Built from one wizard form and one SalesSdk, both fixed for the object's lifetime; public
    /// members take and return strings, numbers or booleans, and anything richer travels as
    /// serialized JSON.
    /// </summary>
    public class SalesSdkExternalObject
    {
        /// <summary>
        /// Owns the browser control used for UI-thread marshalling, plus the receipt, customer and
        /// configuration data most methods delegate to.
        /// </summary>
        private readonly FrmWizard _frmWizard;
        /// <summary>
        /// Holds the rule collections edited below and the error logger that the try/catch blocks
        /// report to.
        /// </summary>
        private readonly SalesSdk _salesSdk;

        public SalesSdkExternalObject(FrmWizard frmWizard, SalesSdk salesSdk)
        {
            _frmWizard = frmWizard;
            _salesSdk = salesSdk;
        }

        public string CurrentServiceCode
        {
            get { return _frmWizard.CurrentServiceCode; }
        }

        /// <summary>
        /// Control.Invoke waits for the delegate, so this returns only after every OnClose handler
        /// has run; with no subscriber it does nothing.
        /// </summary>
        public void CloseForm(object[] args = null)
        {
            //Invoke used to run action in UI thread
            _frmWizard.ChromiumWebBrowser.Invoke(new MethodInvoker(() =>
            {
                this.OnClose?.Invoke(this, EventArgs.Empty);
            }));
        }

        public object GetUserName()
        {
            return _frmWizard.CurrentUserName;
        }

        /// <summary>
        /// Expects a JSON array of injection rules; each valid rule is filed under its url, and a
        /// script already present for that url is not added again. Example: existing {"a.html":
        /// [s1]} plus input [{url:"a.html",script:s1},{url:"a.html",script:s2}] leaves {"a.html":
        /// [s1, s2]}. Malformed JSON is logged, not thrown.
        /// </summary>
        public void AddInjectionRule(string inject)
        {
            if ( string.IsNullOrWhiteSpace(inject) )
            {
                return;
            }

            try
            {
                // The literal JSON text null deserializes to null, so the fallback turns it into
                // an empty list and nothing is added.
                var rules = JsonConvert.DeserializeObject< List< Models.InjectionRule > >( inject ) ?? new List< Models.InjectionRule >();
                foreach ( var rule in rules.Where( rule => rule.IsValid ) )
                {
                    List< Models.InjectionRule > existingRules;
                    if ( _salesSdk.InjectionRules.TryGetValue( rule.url, out existingRules ) )
                    {
                        // Script text is compared exactly, so the same script with different
                        // whitespace counts as a new rule.
                        if ( existingRules.All( existingRule => existingRule.script != rule.script ) )
                            existingRules.Add( rule );
                    }
                    else
                    {
                        // Reached only after TryGetValue failed, so the url key is new at this
                        // point.
                        _salesSdk.InjectionRules.Add( rule.url, new List< Models.InjectionRule >( ) { rule } );
                    }
                }
            }
            catch ( Exception e )
            {
                _salesSdk.LogError(e);
            }
        }

        /// <summary>
        /// Drops the whole rule list for the url; the url is used as the key exactly as given,
        /// unlike the header-rule methods, which compare case-insensitively.
        /// </summary>
        public void ClearInjectionRule( string url )
        {
            if ( string.IsNullOrWhiteSpace(url) )
                return;

            try
            {
                _salesSdk.InjectionRules.Remove(url);
            }
            catch ( Exception e )
            {
                _salesSdk.LogError(e);
            }
        }

        public void ClearInjectionRules()
        {
            try
            {
                _salesSdk.InjectionRules.Clear();
            }
            catch ( Exception e )
            {
                _salesSdk.LogError( e );
            }
        }

        /// <summary>
        /// Returns the complete url-to-rules map as JSON; unlike the edit methods, this is not
        /// wrapped in try/catch.
        /// </summary>
        public object GetInjectionRules()
        {
            return JsonConvert.SerializeObject( _salesSdk.InjectionRules );
        }

        /// <summary>
        /// Replaces rules by url: for each valid incoming rule, the first stored rule with the same
        /// url (case-insensitive) is removed, then all incoming rules are appended. Example: stored
        /// [A] with input [a, B] gives [a, B]. Two incoming rules with the same url are both kept.
        /// </summary>
        public void AddIgnoreHeadersRules( string rulesString )
        {
            if ( string.IsNullOrWhiteSpace( rulesString ) )
            {
                return;
            }

            try
            {
               var rules = JsonConvert.DeserializeObject<List<Models.IgnoreHeadersRule> >(rulesString) ?? new List<Models.IgnoreHeadersRule>();
               var items = rules.Where(z => z.IsValid).ToList( );
               var duplicates = new List< Models.IgnoreHeadersRule >( ); 
               foreach ( var rule in items )
               {
                   // The lookup runs against the collection before any removals, so every incoming
                   // rule is matched against the original contents.
                   var exists = _salesSdk.IgnoreHeadersRules.FirstOrDefault( z => z.url.Equals( rule.url, StringComparison.OrdinalIgnoreCase ) );
                   if ( exists != null )
                       duplicates.Add( exists );
               }
               // Removals happen after the scan so the collection is not modified while it is
               // being searched.
               if ( duplicates.Any( ) )
                   duplicates.ForEach( i => _salesSdk.IgnoreHeadersRules.Remove( i ) );
               if ( items.Any( ) )
                   _salesSdk.IgnoreHeadersRules.AddRange( items );
            }
            catch ( Exception e )
            {
                _salesSdk.LogError(e);
            }
        }

        public void ClearIgnoreHeadersRule( string url )
        {
            if ( string.IsNullOrWhiteSpace( url ) )
            {
                return;
            }

            try
            {
                // Removes every rule whose url matches ignoring case, so "A.html" also clears
                // "a.html".
                _salesSdk.IgnoreHeadersRules.RemoveAll(z => z.url.Equals(url, StringComparison.OrdinalIgnoreCase));
            }
            catch ( Exception e )
            {
                _salesSdk.LogError(e);
            }
        }

        public void ClearIgnoreHeadersRules()
        {
            try
            {
                _salesSdk.IgnoreHeadersRules.Clear();
            }
            catch ( Exception e )
            {
                _salesSdk.LogError(e);
            }
        }

        public object GetIgnoreHeaderRules()
        {
            return JsonConvert.SerializeObject( _salesSdk.IgnoreHeadersRules );
        }

        /// <summary>
        /// Unlike ignore-header rules, change-header rules are only appended: adding the same rule
        /// twice stores two copies, and only ClearChangeHeadersRule or ClearChangeHeadersRules
        /// remove them.
        /// </summary>
        public void AddChangeHeadersRules( string rulesString )
        {
            if ( string.IsNullOrWhiteSpace( rulesString ) )
            {
                return;
            }

            try
            {
                var rules = JsonConvert.DeserializeObject< List< Models.ChangeHeaderRule > >( rulesString ) ?? new List< Models.ChangeHeaderRule >( );
                var items = rules.Where( z => z.IsValid ).ToList( );
                _salesSdk.ChangeHeadersRules.AddRange( items );
            }
            catch ( Exception e )
            {
                _salesSdk.LogError( e );
            }
        }

        public void ClearChangeHeadersRule( string url )
        {
            if ( string.IsNullOrWhiteSpace( url ) )
            {
                return;
            }

            try
            {
                // Matching is case-insensitive and removes every rule for that url.
                _salesSdk.ChangeHeadersRules.RemoveAll( z => z.url.Equals( url, StringComparison.OrdinalIgnoreCase ) );
            }
            catch ( Exception e )
            {
                _salesSdk.LogError( e );
            }
        }

        public void ClearChangeHeadersRules()
        {
            try
            {
                _salesSdk.ChangeHeadersRules.Clear();
            }
            catch ( Exception e )
            {
                _salesSdk.LogError( e );
            }
        }
        
        public object GetChangeHeaderRules()
        {
            return JsonConvert.SerializeObject( _salesSdk.ChangeHeadersRules );
        }

        public void InjectWsSalesSdkScript()
        {
            _salesSdk.InjectSaleSdkScript();
        }

        public void InjectTerminalScript()
        {
            _salesSdk.InjectTerminalScript();
        }

        public object PreAuthorizeEnable()
        {
            return _frmWizard.PreAuthorizeEnable();
        }

        public object PreAuthorizeChecked()
        {
            return _frmWizard.PreAuthorizeChecked();
        }

        /// <summary>
        /// The total is passed on as the raw string; any parsing happens in the wizard form.
        /// </summary>
        public void PreAuthorizeCards( string total )
        {
            _frmWizard.PreAuthorizeCards( total );
        }

        public object GetTxtFile( string filePath )
        {
            return _frmWizard.GetTxtFile( filePath );
        }

        /// <summary>
        /// Same marshalling as CloseForm but raises OnCloseWithAsk, leaving any confirmation to the
        /// subscriber.
        /// </summary>
        public void CloseFormWithAsk()
        {
            _frmWizard.ChromiumWebBrowser.Invoke(new MethodInvoker(() =>
            {
                this.OnCloseWithAsk?.Invoke(this, EventArgs.Empty);
            }));
        }

        public void Trace(string message)
        {
        }

        public void Log()
        {
        }

        public void Log(string message)
        {
        }

        public void Log(string currentServiceCode, string type, object operationType, object transId, object resultType, object xmlContent)
        {
        }

        /// <summary>
        /// Asks the identity service, through the current session's wireless service client, for a
        /// new token and returns the string it gives back.
        /// </summary>
        public object RequestRefreshToken()
        {
            var svcClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IIdentityService>();
            var result = svcClient.ServiceOperation<string>((o) => o.RequeshNewToken());
            return result;
        }

        /// <summary>
        /// Because the event is raised with ?.Invoke, new Uri(url) is evaluated only when a handler
        /// is attached; if one is, a malformed url throws inside the delegate and Invoke carries
        /// that exception back to the caller.
        /// </summary>
        public void StartBrowserInstance(string url)
        {
            //Invoke used to run action in UI thread
            _frmWizard.ChromiumWebBrowser.Invoke(new MethodInvoker(() =>
            {
                this.OnStartBrowserInstance?.Invoke(this, new Uri(url));
            }));
        }

        public string CallExternalService( string paramName, string callParams )
        {
            var ret = _frmWizard.CallExternalService( paramName, callParams );
            return ret;
        }

        /// <summary>
        /// Shows a modal Yes/No box owned by the browser control on the UI thread and returns "Yes"
        /// or "No"; any other outcome is reported as "Cancel".
        /// </summary>
        public string ShowYesNo( string text )
        {
            var result = DialogResult.Cancel;
            _frmWizard.ChromiumWebBrowser.Invoke( new MethodInvoker( () =>
            {
                result = MessageBox.Show( _frmWizard.ChromiumWebBrowser, text, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information );
            } ) );
            // result starts as Cancel, so if the dialog produced neither button the fallback below
            // still returns "Cancel".
            if ( result == DialogResult.Yes || result == DialogResult.No )
            {
                return result.ToString( );
            }
            return DialogResult.Cancel.ToString( );
        }
        
        public object GetConfigurationParameter(string parameterName)
        {
            return _frmWizard.GetConfigurationParameter(parameterName);
        }

        public object LastOperationErrorCode()
        {
            return _frmWizard.LastOperationErrorCode;
        }

        public void AddSessionVariable(string varName, string varValue)
        {
            _frmWizard.AddSessionVariable(varName, varValue);
        }

        public void RemoveSessionVariable(string varName)
        {
            _frmWizard.RemoveSessionVariable(varName);
        }

        public string GetSessionVariable(string varName)
        {
            return _frmWizard.GetSessionVariable(varName);
        }

        public void ShowMessage(string message)
        {
            //Invoke used to run action in UI thread
            _frmWizard.ChromiumWebBrowser.Invoke(new MethodInvoker(() =>
            {
                _frmWizard.ShowMessage(message);
            }));
        }

        public void ShowWarning(string message)
        {
            //Invoke used to run action in UI thread
            _frmWizard.ChromiumWebBrowser.Invoke(new MethodInvoker(() =>
            {
                _frmWizard.ShowWarning(message);
            }));
        }

        public void ShowError(string message)
        {
            //Invoke used to run action in UI thread
            _frmWizard.ChromiumWebBrowser.Invoke(new MethodInvoker(() =>
            {
                _frmWizard.ShowError(message);
            }));
        }

        public string GetUniqueID()
        {
            return _frmWizard.GetUniqueID();
        }

        /// <summary>
        /// The form switches provider first; then, if anyone subscribes, the provider looked up
        /// from the same code and Config.CRRN is raised on the calling thread, not through Invoke.
        /// </summary>
        public void ChangeServiceProvider(string serviceCode)
        {
            _frmWizard.ChangeServiceProvider(serviceCode);

            OnChangeServiceProvider?.Invoke(this, FrmWizard.GetServiceProvider(serviceCode, Config.CRRN));
        }

        public string GetServiceProperty(string propertyName)
        {
            return _frmWizard.GetServiceProperty(propertyName);
        }

        public string GetCurrentServiceCode()
        {
            return _frmWizard.GetCurrentServiceCode();
        }

        public bool IsDebugVersion()
        {
            return _frmWizard.IsDebugVersion();
        }

        /// <summary>
        /// Serialized without a null check, so a null activation reaches the page as the text null.
        /// </summary>
        public string CreateActivation()
        {
            var activation = _frmWizard.CreateActivation();
            return JsonConvert.SerializeObject(activation);
        }

        /// <summary>
        /// Logs the incoming JSON to the sale-SDK log service, adds the plan option to a
        /// deserialized copy and returns the updated JSON; the caller must keep the returned
        /// string, because the input string is not changed.
        /// </summary>
        public string Activation_AddPlanOptionWithId(string activationStr, string code, string desc, decimal monthlyFee, int id)
        {
            var JSONData = new { activation = activationStr };
            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>().ServiceOperation(c => c.LogSaleSDK("Activation_AddPlanOptionWithId_Execute", JsonConvert.SerializeObject(JSONData), _frmWizard.CurrentServiceCode));
            var activation = JsonConvert.DeserializeObject<Activation>(activationStr);
            activation.AddPlanOptionWithId(code, desc, monthlyFee, id);
            return JsonConvert.SerializeObject(activation);
        }

        /// <summary>
        /// Logging and the form call both run inside the UI-thread delegate; an exception there
        /// comes back through Invoke, is logged with its message together with the activation text,
        /// and is rethrown to the caller.
        /// </summary>
        public void AddActivation(string activationStr)
        {
            try
            {
                //Invoke used to run action in UI thread
                _frmWizard.ChromiumWebBrowser.Invoke(new MethodInvoker(() =>
                {
                    #region Logging

                    // A null activation is still passed to the form, but no execute log entry is
                    // written for it.
                    if (activationStr != null)
                    {
                        var JSONData = new { activation = activationStr };
                        WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>().ServiceOperation(c => c.LogSaleSDK("AddActivation_Execute", JsonConvert.SerializeObject(JSONData), _frmWizard.CurrentServiceCode));
                    }

                    #endregion

                    _frmWizard.AddActivation(activationStr);
                }));
            }
            catch (Exception ex)
            {
                #region Logging
                // The error log pairs the raw activation text with the exception message, so a
                // failed call can be matched to its input.
                var JSONData = new { activation = activationStr, Error = ex.Message };
                WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>().ServiceOperation(c => c.LogSaleSDKError("AddActivation_Execute", JsonConvert.SerializeObject(JSONData), _frmWizard.CurrentServiceCode));
                #endregion
                throw;
            }
        }

        /// <summary>
        /// Converts the page's JSON form of an activation into the string produced by the
        /// Activation type's own Serialize method, logging the input first when it is not null.
        /// </summary>
        public string Activation_Serialize(string activationStr)
        {
            if (activationStr != null)
            {
                var JSONData = new { activation = activationStr };
                WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>().ServiceOperation(c => c.LogSaleSDK("Activation_Serialize_Execute", JsonConvert.SerializeObject(JSONData), _frmWizard.CurrentServiceCode));
            }
            var activation = JsonConvert.DeserializeObject<Activation>(activationStr);
            return activation.Serialize();
        }

        public void OpenNewCashRegister()
        {
            _frmWizard.OpenNewCashRegister();
        }

        public int GetCashRegisterItemsCount()
        {
            return _frmWizard.GetCashRegisterItemsCount();
        }

        /// <summary>
        /// A missing item returns a real null rather than the text "null" that serializing null
        /// would produce; the other lookup methods below use the same check.
        /// </summary>
        public string GetCashRegisterItem(int index)
        {
            var product = _frmWizard.GetCashRegisterItem(index);
            return product == null ? null : JsonConvert.SerializeObject(product);
        }

        public bool IsSaleMode()
        {
            return _frmWizard.IsSaleMode();
        }

        public bool IsExchangeMode()
        {
            return _frmWizard.IsExchangeMode();
        }

        public bool IsReturnMode()
        {
            return _frmWizard.IsReturnMode();
        }

        public bool IsFRU()
        {
            return _frmWizard.IsFRU();
        }

        public void SetReturnMode()
        {
            _frmWizard.SetReturnMode();
        }

        public void SetSaleMode()
        {
            _frmWizard.SetSaleMode();
        }

        public void SetExchangeMode()
        {
            _frmWizard.SetExchangeMode();
        }

        public string GetCashRegisterItemWithTax(int index)
        {
            var product = _frmWizard.GetCashRegisterItemWithTax(index);
            return product == null ? null : JsonConvert.SerializeObject(product);
        }
        
        #region Taxes

        public void UpdateTax(int index, string desc, decimal val)
        {
            _frmWizard.UpdateTax(index, desc, Convert.ToDecimal(val));
        }

        public void UpdateTaxByProductID(int productId, string taxList)
        {
            _frmWizard.UpdateTaxByProductID(productId, taxList);
        }

        #endregion

        /// <summary>
        /// Finds the sale item on the current receipt whose product description has the given GUID,
        /// sets one property on that description through ProductDescriptionReflectionUpdater, and
        /// returns the rebuilt product as JSON. Returns null when there is no receipt, no match, or
        /// the updater reports failure.
        /// </summary>
        public string UpdateProductDescriptionProperty(string id, string propertyName, string propValue)
        {
            Guid guid;
            Guid.TryParse(id, out guid);
            // The value is parsed as untyped JSON, so "5" arrives as a number and "\"x\"" as the
            // string x before the updater applies it.
            var propertyValue = JsonConvert.DeserializeObject(propValue);
            var receipt = _frmWizard?.pos?.GetReceipt();
            if (receipt?.SaleItems == null)
            {
                return null;
            }

            ProductDescription productDescription = null;
            SaleItem saleItem = null;
            foreach (MelreVex.Wireless.Business.Sales.SaleItem item in receipt.SaleItems)
            {
                if (item?.ProductDescription?.GuidID != guid)
                {
                    continue;
                }

                if (ProductDescriptionReflectionUpdater.Update(item.ProductDescription, propertyName, propertyValue))
                {
                    productDescription = item.ProductDescription;
                    saleItem = item;
                }

                // The loop stops at the first item with a matching GUID even when the update
                // fails, so later items with the same GUID are never tried.
                break;
            }

            if (productDescription == null)
            {
                return null;
            }

            // The returned product is built from both the description and its sale item, so it
            // reflects the change just made.
            var product = new Product();
            FrmWizard.AssingProductProperties( product, productDescription);
            FrmWizard.AssignSaleItemProperties(product, saleItem);
            return JsonConvert.SerializeObject(product);
        }

        /// <summary>
        /// Looks for the activation sale item ("ACT") with the given description GUID and writes
        /// the phone into its caret-separated instruction data, then returns the rebuilt product as
        /// JSON; null is returned only when there is no receipt or sale items.
        /// </summary>
        public string UpdateActivationPhone(string id, string mobilePhone)
        {
            Guid guid;
            Guid.TryParse(id, out guid);
            var receipt = _frmWizard?.pos?.GetReceipt();
            if (receipt?.SaleItems == null)
            {
                return null;
            }

            SaleItem saleItem = null;
            ProductDescription productDescription = null;
            foreach (MelreVex.Wireless.Business.Sales.SaleItem item in receipt.SaleItems)
            {
                if (item?.ProductDescription?.GuidID != guid)
                {
                    continue;
                }

                // Items with the right GUID but a different product type are skipped, so only
                // activation items are edited.
                if(item.ProductType != "ACT")
                {
                    continue;
                }

                // Splits on '^', replaces field index 21 and joins the fields back with '^',
                // leaving every other field as it was; for example, in "f0^f1^…^f21^…" only f21
                // changes.
                var strignArray = item.ProductDescription.ProductInstructionsData.Split('^');
                strignArray[21] = mobilePhone;
                item.ProductDescription.ProductInstructionsData = string.Join("^", strignArray);
                
                productDescription = item.ProductDescription;
                saleItem = item;

                break;
            }

            var product = new Product();
            FrmWizard.AssingProductProperties(product, productDescription);

            FrmWizard.AssignSaleItemProperties(product, saleItem);

            return JsonConvert.SerializeObject(product);
        }
        #region Confirmation

        /// <summary>
        /// True only when the wizard's start URL ends with "confirm/debug.html"; a null start URL
        /// gives false.
        /// </summary>
        public bool IsConfirmationDebug()
        {
            return _frmWizard.StartUrl?.EndsWith( "confirm/debug.html" ) ?? false;
        }

        /// <summary>
        /// Marks the receipt's sale item tied to the current start URL as successfully confirmed
        /// and returns the JSON text "true"; returns "false" after a logged exception, or null when
        /// no sale item matches. The raw payload is parsed when present, but only the status is
        /// written.
        /// </summary>
        public string Confirm( string raw )
        {
            // 0. Find ProductDesciption in receipt.

            MelreVex.Wireless.Business.Sales.SaleItem saleItem = null;
            SuccessConfirmationData success = null;
            PosConfirmationData<object> confirmation = null;
            bool result = false;
            try
            {
                // An empty or whitespace payload is not parsed and does not stop the confirmation.
                if ( !string.IsNullOrWhiteSpace( raw ) )
                {
                    success = CamelCaseJsonSerializer.DeserializeObjectFromCamelCase<SuccessConfirmationData>( raw, AppUtils.JsonSerializerSettings );
                }

                var tuples = PosConfirmationDataUtils.CreatePosConfirmationDataTuples( _frmWizard.pos.GetReceipt( )
                    .SaleItems );
                
                // Each tuple pairs a sale item with its confirmation data; the first whose URL
                // matches the wizard's start URL is chosen.
                var tuple = tuples.FirstOrDefault( x => PosConfirmationDataUtils.IsEqualUrlInSaleItem( x, _frmWizard.StartUrl ) );

                // Returning here still runs the finally block, so in debug mode the message box
                // appears even when nothing was confirmed.
                if ( PosConfirmationDataUtils.IsDefaultTuple( tuple ) )
                {
                    return null;
                }

                (saleItem, _, confirmation ) = tuple;

                // A sale item with no confirmation data yet gets a new one, so the status below
                // can always be set.
                confirmation = tuple.Item3 ?? confirmation ?? new PosConfirmationData<object>();

                confirmation.Status = ConfirmationStatus.Success;

                // Writes the updated confirmation back onto the sale item; until this call the
                // status change lives only on the local object.
                PosConfirmationDataUtils.UpdateSaleItemConfirmationData( saleItem, confirmation );
                result = true;
            }
            #pragma warning disable 168 // Variable declared and not used
            catch ( Exception e )
            #pragma warning restore 168 // Variable declared and not used
            {
                _salesSdk.LogError( e );
            }
            finally
            {
                // Runs after success, failure or early return, and shows the resulting status for
                // manual checks on the debug page.
                if ( IsConfirmationDebug( ) )
                {
                    MessageBox.Show( confirmation?.Status.ToString(), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information );
                }
            }
            return JsonConvert.SerializeObject( result );
        }

        /// <summary>
        /// Mirror of Confirm for failures: stores the page's error message on the SDK, marks the
        /// matching sale item's confirmation as failed with the reported error, and returns "true",
        /// "false" or null under the same rules.
        /// </summary>
        public string ConfirmFailed( string raw )
        {
            MelreVex.Wireless.Business.Sales.SaleItem saleItem = null;
            FailedConfirmationData error = null;
            PosConfirmationData<object> confirmation = null;
            bool result = false;
            try
            {
                if ( !string.IsNullOrWhiteSpace( raw ) )
                {
                    error = CamelCaseJsonSerializer.DeserializeObjectFromCamelCase<FailedConfirmationData>( raw, AppUtils.JsonSerializerSettings );
                }

                // Set before the sale-item lookup, so the message is kept even when no item
                // matches; with an empty payload error is null and so is the stored message.
                _salesSdk.ConfirmationFailedErrorMessage = error?.GetErrorMessage( "Unknown Error" );

                var tuples = PosConfirmationDataUtils.CreatePosConfirmationDataTuples( _frmWizard.pos.GetReceipt( )
                    .SaleItems );
                
                var tuple = tuples.FirstOrDefault( x => PosConfirmationDataUtils.IsEqualUrlInSaleItem( x, _frmWizard.StartUrl ) );

                if ( PosConfirmationDataUtils.IsDefaultTuple( tuple ) )
                {
                    return null;
                }

                (saleItem, _, confirmation ) = tuple;

                confirmation = confirmation ?? new PosConfirmationData<object>();

                confirmation.Status = ConfirmationStatus.Fail;
                // Error stays null when the payload was empty or missing.
                confirmation.Error = error?.Error;

                PosConfirmationDataUtils.UpdateSaleItemConfirmationData( saleItem, confirmation );
                result = true;
            }
            #pragma warning disable 168 // Variable declared and not used
            catch ( Exception e )
            #pragma warning restore 168 // Variable declared and not used
            {
                _salesSdk.LogError( e );
            }
            finally
            {
            }
            return JsonConvert.SerializeObject( result );
        }

        #endregion

        public void SetCustomer(string customer)
        {
            //Invoke used to run action in UI thread
            _frmWizard.ChromiumWebBrowser.Invoke(new MethodInvoker(() =>
            {
                _frmWizard.SetCustomer(customer);
            }));
        }

        /// <summary>
        /// Returns null, not the text "null", when the form has no current customer.
        /// </summary>
        public string GetCurrentCustomer()
        {
            var customer = _frmWizard.GetCurrentCustomer();
            return customer == null ? null : JsonConvert.SerializeObject(customer);
        }

        public string GetCustomerObject()
        {
            var customer = _frmWizard.GetCustomerObject();
            return JsonConvert.SerializeObject(customer);
        }

        /// <summary>
        /// Turns the page's customer JSON into the format produced by the Customer type's own
        /// Serialize method.
        /// </summary>
        public string Customer_Serialize(string customerS)
        {
            var customer = JsonConvert.DeserializeObject<Customer>(customerS);
            return customer.Serialize();
        }

        /// <summary>
        /// The lookup runs on the UI thread; because Invoke is synchronous, ret already holds the
        /// result when it is serialized below.
        /// </summary>
        public string LookupCustomer2(string customerS)
        {
            Customer ret = null;
            //Invoke used to run action in UI thread
            _frmWizard.ChromiumWebBrowser.Invoke(new MethodInvoker(() =>
            {
                ret = _frmWizard.LookupCustomer2(customerS);
            }));
            return ret == null ? null : JsonConvert.SerializeObject(ret);
        }

        public string LookupCustomer(string firstName, string lastName, string phone)
        {
            var customer = _frmWizard.LookupCustomer(firstName, lastName, phone);
            return customer == null ? null : JsonConvert.SerializeObject(customer);
        }

        public string GetMetroPortInEdge(string json)
        {
            var result = _frmWizard.GetMetroPortInEdge(json);
            return result;
        }

        public string GetDeviceHistory(string json)
        {
            var result = _frmWizard.GetDeviceHistory(json);
            return result;
        }

        public string Product_Serialize(string productS)
        {
            var product = JsonConvert.DeserializeObject<Product>(productS);
            return product.Serialize();
        }

        public bool IsNonRollbackProductExists()
        {
            return _frmWizard.IsNotRollbackAllowedProductExists();
        }

        /// <summary>
        /// Runs on the UI thread; AddProductWithDisabledSystemCategoryCheck below calls a separate
        /// form method that the page can choose instead.
        /// </summary>
        public void AddProduct(string productS)
        {
            //Invoke used to run action in UI thread
            _frmWizard.ChromiumWebBrowser.Invoke(new MethodInvoker(() =>
            {
                _frmWizard.AddProduct(productS);
            }));
        }

        public void AddProductWithDisabledSystemCategoryCheck(string productS)
        {
            //Invoke used to run action in UI thread
            _frmWizard.ChromiumWebBrowser.Invoke(new MethodInvoker(() =>
            {
                _frmWizard.AddProductWithDisabledSystemCategoryCheck(productS);
            }));
        }

        /// <summary>
        /// Failures are not rethrown; they are reported to the service as client errors, so the
        /// page gets no signal that the update failed.
        /// </summary>
        public void UpdateProduct( string productS )
        {
            try
            {
                _frmWizard.UpdateProduct( productS );
            }
            catch (Exception e)
            {
                // The second argument asks for file and line details, which appear only when
                // symbol files are available.
                var trace = new StackTrace( e, true );
                var exceptionInfo = new Dictionary< string, string >
                {
                    { "Type", e.GetType( ).ToString( ) },
                    { "Message", e.Message },
                    { "StackTrace", trace.ToString( ) }
                };
                // Each entry of the exception's Data collection is added as a string pair next to
                // Type, Message and StackTrace.
                foreach (var key in e.Data)
                    exceptionInfo.Add(((System.Collections.DictionaryEntry) key).Key.ToString(), ((System.Collections.DictionaryEntry) key).Value.ToString());
                var exceptionJSON = JsonConvert.SerializeObject( exceptionInfo, Formatting.Indented );

                WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>()
                    .ServiceOperation(c => c.TrackClientError("SalesSdk.Product Update Error", exceptionJSON));
            }
        }

        public int AddBundle()
        {
            return _frmWizard.AddBundle();
        }

        public int GetBundle()
        {
            return _frmWizard.GetBundle();
        }

        public string LookupProduct(int id)
        {
            var product = _frmWizard.LookupProduct(id);
            return product == null ? null : JsonConvert.SerializeObject(product);
        }

        public string LookupFirstProductSKU(string sku)
        {
            var product = _frmWizard.LookupFirstProductSKU(sku);
            return product == null ? null : JsonConvert.SerializeObject(product);
        }

        public void AddTradeInProduct(string productS)
        {
            _frmWizard.AddTradeInProduct(productS);
        }

        public string LookupProductSKU(string sku)
        {
            var product = _frmWizard.LookupProductSKU(sku);
            return product == null ? null : JsonConvert.SerializeObject(product);
        }

        public string CreateProduct()
        {
            var product = _frmWizard.CreateProduct();
            return JsonConvert.SerializeObject(product);
        }

        public string SearchProduct(string lookup, bool currentStore, bool stockOnly, bool setCostMethod, bool setCustomer, int systemCategory)
        {
            var product = _frmWizard.SearchProduct(lookup, currentStore, stockOnly, setCostMethod, setCustomer, systemCategory);
            return product == null ? null : JsonConvert.SerializeObject(product);
        }

        public bool AreAnyProducts()
        {
            return _frmWizard.AreAnyProducts();
        }

        public void ExchangeProduct( string originalDeviceSerial, string newDeviceSerial, string callback, string errorCallback )
        {
            _frmWizard.ExchangeProduct( originalDeviceSerial, newDeviceSerial, callback, errorCallback );
        }

        /// <summary>
        /// The model-list methods below use the form's own SerializeToJson rather than JsonConvert
        /// and return its output unchanged, including for empty results.
        /// </summary>
        public string GetAvailableCarrierModels()
        {
            string carriers = FrmWizard.SerializeToJson( _frmWizard.GetAvailableCarrierModels() );
            return carriers;
        }

        public string GetDepartmentsModels()
        {
            string departments = FrmWizard.SerializeToJson(_frmWizard.GetDepartmentsModels());
            return departments;
        }

        public string GetProductModelsBy(string upc)
        {
            string departments = FrmWizard.SerializeToJson( _frmWizard.GetProductModelsBy( upc ) );
            return departments;
        }

        public string GetOneProductModel(string upc)
        {
            string model = FrmWizard.SerializeToJson(_frmWizard.GetOneProductModel(upc));
            return model;
        }

        public string GetContractTypeModels(int id)
        {
            string contract = FrmWizard.SerializeToJson(_frmWizard.ContractTypeModels(id));
            return contract;
        }

        public string GetContractTermModels(int id)
        {
            string contract = FrmWizard.SerializeToJson(_frmWizard.ContractTermModels(id));
            return contract;
        }

        public string GetServicePlanModels(int id)
        {
            string contract = FrmWizard.SerializeToJson(_frmWizard.GetServicePlanModels(id));
            return contract;
        }

        public string GetPlanOptionModels(string json)
        {
            string contract = FrmWizard.SerializeToJson(_frmWizard.GetPlanOptionModels(json));
            return contract;
        }

        public string GetPromoModels(string json)
        {
            string promo = FrmWizard.SerializeToJson(_frmWizard.GetPromoModels(json));
            return promo;
        }

        public string GetProductTax(string json)
        {
            string productTax = FrmWizard.SerializeToJson(_frmWizard.GetProductTax(json));
            return productTax;
        }

        public string GetQToolExternalSettingsPropertyValue(string propertyName)
        {
            string externalSettingsPropValue = FrmWizard.SerializeToJson(_frmWizard.GetQToolExternalSettingsPropertyValue(propertyName));
            return externalSettingsPropValue;
        }

        /// <summary>
        /// OnClose, OnCloseWithAsk and OnStartBrowserInstance are raised inside the browser
        /// control's Invoke and so run on the UI thread.
        /// </summary>
        public event EventHandler OnClose;

        public event EventHandler OnCloseWithAsk;

        public event EventHandler<Uri> OnStartBrowserInstance;

        /// <summary>
        /// Raised by ChangeServiceProvider on whatever thread the page call arrives on.
        /// </summary>
        public event EventHandler<ServiceProvider> OnChangeServiceProvider;

        /// <summary>
        /// Inserts or overwrites the value and returns the value now stored, which is always the
        /// value passed in.
        /// </summary>
        public string AddOrUpdateLocalVariable( string name, string value )
        {
            return LocalVariablesStorage.AddOrUpdate( name, key => value, ( key, _ ) => value );
        }

        public string GetLocalVariable( string name )
        {
            // A missing name gives null rather than an exception.
            return LocalVariablesStorage.TryGetValue( name, out var value ) ? value : null;
        }

        /// <summary>
        /// Returns false when the name was not present.
        /// </summary>
        public bool RemoveLocalVariable( string name )
        {
            return LocalVariablesStorage.TryRemove( name, out _);
        }

        /// <summary>
        /// Static, so values outlive any one wizard and are shared by every instance;
        /// ConcurrentDictionary allows calls from different threads without extra locking, and it
        /// rejects a null name with ArgumentNullException.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> LocalVariablesStorage = new ConcurrentDictionary<string, string>();
    }
}
