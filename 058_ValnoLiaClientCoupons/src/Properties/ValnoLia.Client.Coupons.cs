/*
 * Exposes the coupon client's localized texts and icons as static, typed properties over one
 * ResourceManager, which reads the embedded Resources data from this assembly and its culture
 * satellites. The ResourceManager getter builds that manager on first use and keeps it in a static
 * field. Every other getter passes its own key, together with the shared Culture value, to that
 * manager. Most keys return strings, such as btnOK or CEF_NameEmpty, and eight keys return
 * System.Drawing.Icon objects. Keys and property names come from the .resx through
 * StronglyTypedResourceBuilder, so a key is added or renamed there and this class is rebuilt from
 * it.
 */
namespace ValnoLia.Client.Coupons.Properties;


/// <summary>
/// Holds only static state and static getters, so callers read a text as Resources.btnSave without
/// creating an instance. The GeneratedCode attribute names StronglyTypedResourceBuilder, which
/// rewrites this class from the .resx, so a hand edit here is lost the next time the class is
/// rebuilt. DebuggerNonUserCode lets the debugger step over these getters and return straight to
/// the caller.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal class Resources
{

    /// <summary>
    /// The one manager shared by all getters. It stays null until the first read of any text or
    /// icon, because every getter reaches it through the ResourceManager property. Once it is set,
    /// nothing here sets it back to null.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;

    /// <summary>
    /// Culture passed to every lookup. While it is null, ResourceManager uses the calling thread's
    /// CurrentUICulture at the moment of each call, so two threads with different UI cultures get
    /// different texts. Once it is set, the single static value applies to every thread.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;

    /// <summary>
    /// Empty, and nothing in this class calls it. The SuppressMessage attribute silences the
    /// analyzer rule for uncalled private code. An instance would carry nothing, since every member
    /// is static.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Resources()
    {
    }

    /// <summary>
    /// EditorBrowsable Advanced only changes IntelliSense listings. Code can still use this manager
    /// directly, for example to call GetString with a key name built at run time, which the typed
    /// getters below cannot do.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager
    {
        get
        {
            // No lock guards this null check, so two threads that read their first text at the
            // same moment may each build a manager. Both use the same base name and assembly, and
            // the later assignment replaces the earlier one without changing any returned text.
            if ((resourceMan == null))
            {
                // The base name must equal the manifest resource name the build gives the embedded
                // .resources file: the default namespace, then the folder, then the .resx file
                // name, here "ValnoLia.Client.Coupons.Properties" plus "Resources". If the
                // project's root namespace changes or the .resx moves, the names no longer match,
                // and the first lookup throws MissingManifestResourceException instead of
                // returning a text. Satellite assemblies for other cultures are found from
                // typeof(Resources).Assembly. They must be built under the same base name and sit
                // in culture-named subfolders next to this assembly.
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ValnoLia.Client.Coupons.Properties.Resources", typeof(Resources).Assembly);
                // Keeping the manager in the static field lets later lookups reuse the resource
                // sets it has already loaded and cached for each culture, instead of opening the
                // embedded stream again for every key.
                resourceMan = temp;
            }
            return resourceMan;
        }
    }

    /// <summary>
    /// Each getter reads its text at call time, so a new value here changes only later reads.
    /// Captions already copied into controls stay in the old language until the code reads the
    /// properties again. Setting it back to null returns lookups to CurrentUICulture.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture
    {
        get
        {
            return resourceCulture;
        }
        set
        {
            // Any CultureInfo is accepted without a check. A culture with no matching satellite
            // falls back along its parents to the neutral resources. For example, with de-AT a key
            // is looked up in de-AT, then in de, then in the neutral set in the main assembly.
            resourceCulture = value;
        }
    }

    /// <summary>
    /// Every string getter has this shape: one GetString call per read, the property name passed as
    /// the key, and resourceCulture as the culture. Nothing is cached in this class, so reading a
    /// text inside a loop repeats the lookup on every pass.
    /// </summary>
    internal static string AdvSearch
    {
        get
        {
            // GetString returns null when no resource set along the culture chain holds the key,
            // so a key dropped from the .resx yields null here, not an empty string. If the entry
            // under the key is not a string, GetString throws InvalidOperationException instead.
            return ResourceManager.GetString("AdvSearch", resourceCulture);
        }
    }

    internal static string AllWord
    {
        get
        {
            // AllWord and cbiAllProducts are separate keys. A translator can change one without
            // touching the other, so code cannot assume the two texts are equal.
            return ResourceManager.GetString("AllWord", resourceCulture);
        }
    }

    /// <summary>
    /// Each culture translates btnCancel on its own. If a satellite lacks only this key, only this
    /// key falls back to the parent or neutral text, while the other keys still come from that
    /// satellite.
    /// </summary>
    internal static string btnCancel
    {
        get
        {
            return ResourceManager.GetString("btnCancel", resourceCulture);
        }
    }

    internal static string btnClearFilter
    {
        get
        {
            return ResourceManager.GetString("btnClearFilter", resourceCulture);
        }
    }

    internal static string btnClose
    {
        get
        {
            return ResourceManager.GetString("btnClose", resourceCulture);
        }
    }

    internal static string btnCompManager
    {
        get
        {
            return ResourceManager.GetString("btnCompManager", resourceCulture);
        }
    }

    internal static string btnCopy
    {
        get
        {
            // The string key btnCopy is unrelated to the icon key Copy. A control that shows both
            // a caption and an image reads them through separate getters, and either one can
            // resolve while the other returns null.
            return ResourceManager.GetString("btnCopy", resourceCulture);
        }
    }

    internal static string btnDelete
    {
        get
        {
            return ResourceManager.GetString("btnDelete", resourceCulture);
        }
    }

    internal static string btnEdit
    {
        get
        {
            return ResourceManager.GetString("btnEdit", resourceCulture);
        }
    }

    internal static string btnExport
    {
        get
        {
            return ResourceManager.GetString("btnExport", resourceCulture);
        }
    }

    internal static string btnHelp
    {
        get
        {
            return ResourceManager.GetString("btnHelp", resourceCulture);
        }
    }

    internal static string btnNew
    {
        get
        {
            return ResourceManager.GetString("btnNew", resourceCulture);
        }
    }

    /// <summary>
    /// Key lookup is case-sensitive by default, so the .resx entry must be named exactly btnOK. An
    /// entry named btnOk would not match, and this getter would return null.
    /// </summary>
    internal static string btnOK
    {
        get
        {
            return ResourceManager.GetString("btnOK", resourceCulture);
        }
    }

    internal static string btnPreview
    {
        get
        {
            return ResourceManager.GetString("btnPreview", resourceCulture);
        }
    }

    internal static string btnSave
    {
        get
        {
            return ResourceManager.GetString("btnSave", resourceCulture);
        }
    }

    internal static string btnSaveAndClose
    {
        get
        {
            // Like every caption here, this is one plain string. If a caption needs a mnemonic or
            // a trailing symbol, that has to be part of the stored text, because the getter adds
            // nothing to it.
            return ResourceManager.GetString("btnSaveAndClose", resourceCulture);
        }
    }

    internal static string btnSearch
    {
        get
        {
            return ResourceManager.GetString("btnSearch", resourceCulture);
        }
    }

    /// <summary>
    /// BuyWord comes after the btn keys because the members are ordered by key without regard to
    /// case. A rebuilt class places any new key by the same rule.
    /// </summary>
    internal static string BuyWord
    {
        get
        {
            return ResourceManager.GetString("BuyWord", resourceCulture);
        }
    }

    /// <summary>
    /// A stored text matches one of these cbi values only when both were read under the same
    /// Culture, since each culture's satellite can hold a different string for the key.
    /// </summary>
    internal static string cbiAllProducts
    {
        get
        {
            return ResourceManager.GetString("cbiAllProducts", resourceCulture);
        }
    }

    internal static string cbiCategory
    {
        get
        {
            return ResourceManager.GetString("cbiCategory", resourceCulture);
        }
    }

    internal static string cbiCustomerEquipment
    {
        get
        {
            return ResourceManager.GetString("cbiCustomerEquipment", resourceCulture);
        }
    }

    internal static string cbiDepartment
    {
        get
        {
            return ResourceManager.GetString("cbiDepartment", resourceCulture);
        }
    }

    internal static string cbiManufacturers
    {
        get
        {
            return ResourceManager.GetString("cbiManufacturers", resourceCulture);
        }
    }

    internal static string cbiProduct
    {
        get
        {
            return ResourceManager.GetString("cbiProduct", resourceCulture);
        }
    }

    /// <summary>
    /// The CDTF prefix groups keys by name only. The manager treats every key on its own, and a
    /// culture that lacks one of them falls back for that key alone.
    /// </summary>
    internal static string CDTF_lblCouponType
    {
        get
        {
            return ResourceManager.GetString("CDTF_lblCouponType", resourceCulture);
        }
    }

    internal static string CDTF_lblCreateNew
    {
        get
        {
            return ResourceManager.GetString("CDTF_lblCreateNew", resourceCulture);
        }
    }

    internal static string CDTF_rbtnBundleCoupon
    {
        get
        {
            return ResourceManager.GetString("CDTF_rbtnBundleCoupon", resourceCulture);
        }
    }

    internal static string CDTF_rbtnCoupon
    {
        get
        {
            return ResourceManager.GetString("CDTF_rbtnCoupon", resourceCulture);
        }
    }

    internal static string CDTF_rbtnDiscount
    {
        get
        {
            return ResourceManager.GetString("CDTF_rbtnDiscount", resourceCulture);
        }
    }

    internal static string CDTF_rbtnPlanDriven
    {
        get
        {
            return ResourceManager.GetString("CDTF_rbtnPlanDriven", resourceCulture);
        }
    }

    internal static string CDTF_rbtnProductDriven
    {
        get
        {
            return ResourceManager.GetString("CDTF_rbtnProductDriven", resourceCulture);
        }
    }

    internal static string CDTF_Title
    {
        get
        {
            return ResourceManager.GetString("CDTF_Title", resourceCulture);
        }
    }

    /// <summary>
    /// The message is returned exactly as stored. Any placeholders it holds must be filled by the
    /// caller, because this getter does no formatting.
    /// </summary>
    internal static string CEF_ApplyingLimitGreater
    {
        get
        {
            return ResourceManager.GetString("CEF_ApplyingLimitGreater", resourceCulture);
        }
    }

    internal static string CEF_ApplyingLimitRequired
    {
        get
        {
            return ResourceManager.GetString("CEF_ApplyingLimitRequired", resourceCulture);
        }
    }

    internal static string CEF_ApplyingLimitTransGreaterProd
    {
        get
        {
            return ResourceManager.GetString("CEF_ApplyingLimitTransGreaterProd", resourceCulture);
        }
    }

    internal static string CEF_CarrierEmpty
    {
        get
        {
            return ResourceManager.GetString("CEF_CarrierEmpty", resourceCulture);
        }
    }

    internal static string CEF_cbiActivationTransactions
    {
        get
        {
            return ResourceManager.GetString("CEF_cbiActivationTransactions", resourceCulture);
        }
    }

    internal static string CEF_cbiAllTransactions
    {
        get
        {
            return ResourceManager.GetString("CEF_cbiAllTransactions", resourceCulture);
        }
    }

    internal static string CEF_cbiCostDriven
    {
        get
        {
            return ResourceManager.GetString("CEF_cbiCostDriven", resourceCulture);
        }
    }

    internal static string CEF_cbiDiscountAmount
    {
        get
        {
            return ResourceManager.GetString("CEF_cbiDiscountAmount", resourceCulture);
        }
    }

    internal static string CEF_cbiDiscountPercentage
    {
        get
        {
            return ResourceManager.GetString("CEF_cbiDiscountPercentage", resourceCulture);
        }
    }

    internal static string CEF_cbiMaximumDiscount
    {
        get
        {
            return ResourceManager.GetString("CEF_cbiMaximumDiscount", resourceCulture);
        }
    }

    internal static string CEF_cbiMaximumDiscountPercentage
    {
        get
        {
            return ResourceManager.GetString("CEF_cbiMaximumDiscountPercentage", resourceCulture);
        }
    }

    internal static string CEF_cbiNotSet
    {
        get
        {
            return ResourceManager.GetString("CEF_cbiNotSet", resourceCulture);
        }
    }

    internal static string CEF_cbiPriceAmount
    {
        get
        {
            return ResourceManager.GetString("CEF_cbiPriceAmount", resourceCulture);
        }
    }

    internal static string CEF_cbiPriceMatch
    {
        get
        {
            return ResourceManager.GetString("CEF_cbiPriceMatch", resourceCulture);
        }
    }

    internal static string CEF_cbiValueDriven
    {
        get
        {
            return ResourceManager.GetString("CEF_cbiValueDriven", resourceCulture);
        }
    }

    /// <summary>
    /// CEF_chkAutoApplied and chkAutoApplied are two keys with separate .resx entries. Changing the
    /// wording of one leaves the other as it was in every culture.
    /// </summary>
    internal static string CEF_chkAutoApplied
    {
        get
        {
            return ResourceManager.GetString("CEF_chkAutoApplied", resourceCulture);
        }
    }

    internal static string CEF_chkCanCombined
    {
        get
        {
            return ResourceManager.GetString("CEF_chkCanCombined", resourceCulture);
        }
    }

    internal static string CEF_chkMultipleApplying
    {
        get
        {
            return ResourceManager.GetString("CEF_chkMultipleApplying", resourceCulture);
        }
    }

    internal static string CEF_chkMultipleApplyingPerProd
    {
        get
        {
            return ResourceManager.GetString("CEF_chkMultipleApplyingPerProd", resourceCulture);
        }
    }

    /// <summary>
    /// CEF_chkPresentRequired, chkPresentRequired, CEF_ToolTipPresentRequired and
    /// CPF_PresentRequired are four separate keys, each translated and looked up on its own.
    /// </summary>
    internal static string CEF_chkPresentRequired
    {
        get
        {
            return ResourceManager.GetString("CEF_chkPresentRequired", resourceCulture);
        }
    }

    internal static string CEF_chkPriceApplied
    {
        get
        {
            return ResourceManager.GetString("CEF_chkPriceApplied", resourceCulture);
        }
    }

    internal static string CEF_chkPrint
    {
        get
        {
            return ResourceManager.GetString("CEF_chkPrint", resourceCulture);
        }
    }

    internal static string CEF_CouponAdded
    {
        get
        {
            return ResourceManager.GetString("CEF_CouponAdded", resourceCulture);
        }
    }

    internal static string CEF_CouponSaved
    {
        get
        {
            return ResourceManager.GetString("CEF_CouponSaved", resourceCulture);
        }
    }

    internal static string CEF_DaysOfWeekEmpty
    {
        get
        {
            return ResourceManager.GetString("CEF_DaysOfWeekEmpty", resourceCulture);
        }
    }

    internal static string CEF_DescriptionEmpty
    {
        get
        {
            return ResourceManager.GetString("CEF_DescriptionEmpty", resourceCulture);
        }
    }

    internal static string CEF_DiscountTypeRequired
    {
        get
        {
            return ResourceManager.GetString("CEF_DiscountTypeRequired", resourceCulture);
        }
    }

    internal static string CEF_EffectiveTimeCheckError
    {
        get
        {
            return ResourceManager.GetString("CEF_EffectiveTimeCheckError", resourceCulture);
        }
    }

    internal static string CEF_FullEmpty
    {
        get
        {
            return ResourceManager.GetString("CEF_FullEmpty", resourceCulture);
        }
    }

    internal static string CEF_lblActivations
    {
        get
        {
            return ResourceManager.GetString("CEF_lblActivations", resourceCulture);
        }
    }

    internal static string CEF_lblApplyingLimit
    {
        get
        {
            return ResourceManager.GetString("CEF_lblApplyingLimit", resourceCulture);
        }
    }

    internal static string CEF_lblCouponName
    {
        get
        {
            return ResourceManager.GetString("CEF_lblCouponName", resourceCulture);
        }
    }

    internal static string CEF_lblDescription
    {
        get
        {
            return ResourceManager.GetString("CEF_lblDescription", resourceCulture);
        }
    }

    internal static string CEF_lblDiscountMethod
    {
        get
        {
            return ResourceManager.GetString("CEF_lblDiscountMethod", resourceCulture);
        }
    }

    /// <summary>
    /// CEF_lblEffectiveDays, lblEffectiveDays and CPF_EffectiveDays are separate keys. A culture
    /// may translate any subset of them, and the rest fall back independently.
    /// </summary>
    internal static string CEF_lblEffectiveDays
    {
        get
        {
            return ResourceManager.GetString("CEF_lblEffectiveDays", resourceCulture);
        }
    }

    internal static string CEF_lblEffectiveTime
    {
        get
        {
            return ResourceManager.GetString("CEF_lblEffectiveTime", resourceCulture);
        }
    }

    internal static string CEF_lblItemsGet
    {
        get
        {
            return ResourceManager.GetString("CEF_lblItemsGet", resourceCulture);
        }
    }

    internal static string CEF_lblItemsGetDiscount
    {
        get
        {
            return ResourceManager.GetString("CEF_lblItemsGetDiscount", resourceCulture);
        }
    }

    internal static string CEF_lblLimit
    {
        get
        {
            return ResourceManager.GetString("CEF_lblLimit", resourceCulture);
        }
    }

    internal static string CEF_lblLocations
    {
        get
        {
            return ResourceManager.GetString("CEF_lblLocations", resourceCulture);
        }
    }

    internal static string CEF_lblOnEachItem
    {
        get
        {
            return ResourceManager.GetString("CEF_lblOnEachItem", resourceCulture);
        }
    }

    internal static string CEF_lblPrintingDates
    {
        get
        {
            return ResourceManager.GetString("CEF_lblPrintingDates", resourceCulture);
        }
    }

    internal static string CEF_lblSalesPrice
    {
        get
        {
            return ResourceManager.GetString("CEF_lblSalesPrice", resourceCulture);
        }
    }

    /// <summary>
    /// CEF_lblSKU, CMF_SKUHeader and CPF_SKU each have their own entry. Nothing links their texts,
    /// so keeping them consistent is up to the .resx files.
    /// </summary>
    internal static string CEF_lblSKU
    {
        get
        {
            return ResourceManager.GetString("CEF_lblSKU", resourceCulture);
        }
    }

    internal static string CEF_lblUnavailable
    {
        get
        {
            return ResourceManager.GetString("CEF_lblUnavailable", resourceCulture);
        }
    }

    internal static string CEF_lblUsers
    {
        get
        {
            return ResourceManager.GetString("CEF_lblUsers", resourceCulture);
        }
    }

    internal static string CEF_lblWithDiscount
    {
        get
        {
            return ResourceManager.GetString("CEF_lblWithDiscount", resourceCulture);
        }
    }

    internal static string CEF_LocationsRequired
    {
        get
        {
            return ResourceManager.GetString("CEF_LocationsRequired", resourceCulture);
        }
    }

    internal static string CEF_NameEmpty
    {
        get
        {
            return ResourceManager.GetString("CEF_NameEmpty", resourceCulture);
        }
    }

    internal static string CEF_ShortEmpty
    {
        get
        {
            return ResourceManager.GetString("CEF_ShortEmpty", resourceCulture);
        }
    }

    internal static string CEF_SKUEmpty
    {
        get
        {
            return ResourceManager.GetString("CEF_SKUEmpty", resourceCulture);
        }
    }

    internal static string CEF_tiAdvanced
    {
        get
        {
            return ResourceManager.GetString("CEF_tiAdvanced", resourceCulture);
        }
    }

    internal static string CEF_tiCriteria
    {
        get
        {
            return ResourceManager.GetString("CEF_tiCriteria", resourceCulture);
        }
    }

    internal static string CEF_tiGeneral
    {
        get
        {
            return ResourceManager.GetString("CEF_tiGeneral", resourceCulture);
        }
    }

    internal static string CEF_tiPrinting
    {
        get
        {
            return ResourceManager.GetString("CEF_tiPrinting", resourceCulture);
        }
    }

    internal static string CEF_Title
    {
        get
        {
            return ResourceManager.GetString("CEF_Title", resourceCulture);
        }
    }

    internal static string CEF_ToolTipPresentRequired
    {
        get
        {
            return ResourceManager.GetString("CEF_ToolTipPresentRequired", resourceCulture);
        }
    }

    internal static string CEF_UserGroupNotAllSelected
    {
        get
        {
            return ResourceManager.GetString("CEF_UserGroupNotAllSelected", resourceCulture);
        }
    }

    /// <summary>
    /// The key is matched character for character, so the spelling CEF_ValueMoreThenZero must stay
    /// identical in this property and in the .resx entry.
    /// </summary>
    internal static string CEF_ValueMoreThenZero
    {
        get
        {
            return ResourceManager.GetString("CEF_ValueMoreThenZero", resourceCulture);
        }
    }

    internal static string CEF_WantToSave
    {
        get
        {
            return ResourceManager.GetString("CEF_WantToSave", resourceCulture);
        }
    }

    /// <summary>
    /// Like the other check-box keys, this is a plain string. Whether the box is checked lives in
    /// the control, not here.
    /// </summary>
    internal static string chkActiveOnly
    {
        get
        {
            return ResourceManager.GetString("chkActiveOnly", resourceCulture);
        }
    }

    internal static string chkAutoApplied
    {
        get
        {
            return ResourceManager.GetString("chkAutoApplied", resourceCulture);
        }
    }

    internal static string chkPresentRequired
    {
        get
        {
            return ResourceManager.GetString("chkPresentRequired", resourceCulture);
        }
    }

    /// <summary>
    /// clnActive and CMF_Active are distinct keys. A grid column and a filter label can therefore
    /// show different words for the same field.
    /// </summary>
    internal static string clnActive
    {
        get
        {
            return ResourceManager.GetString("clnActive", resourceCulture);
        }
    }

    internal static string clnName
    {
        get
        {
            return ResourceManager.GetString("clnName", resourceCulture);
        }
    }

    /// <summary>
    /// The CMF keys follow the one-lookup-per-read rule. Code that builds several column headers
    /// from them performs one lookup for each header every time it builds them.
    /// </summary>
    internal static string CMF_Active
    {
        get
        {
            return ResourceManager.GetString("CMF_Active", resourceCulture);
        }
    }

    internal static string CMF_CouponApiEditDecline
    {
        get
        {
            return ResourceManager.GetString("CMF_CouponApiEditDecline", resourceCulture);
        }
    }

    internal static string CMF_CouponWasDeleted
    {
        get
        {
            return ResourceManager.GetString("CMF_CouponWasDeleted", resourceCulture);
        }
    }

    internal static string CMF_CreatedBy
    {
        get
        {
            return ResourceManager.GetString("CMF_CreatedBy", resourceCulture);
        }
    }

    internal static string CMF_CreatedDate
    {
        get
        {
            return ResourceManager.GetString("CMF_CreatedDate", resourceCulture);
        }
    }

    internal static string CMF_DiscountMethod
    {
        get
        {
            return ResourceManager.GetString("CMF_DiscountMethod", resourceCulture);
        }
    }

    internal static string CMF_DiscountValue
    {
        get
        {
            return ResourceManager.GetString("CMF_DiscountValue", resourceCulture);
        }
    }

    internal static string CMF_FieldChooser
    {
        get
        {
            return ResourceManager.GetString("CMF_FieldChooser", resourceCulture);
        }
    }

    internal static string CMF_LimitType
    {
        get
        {
            return ResourceManager.GetString("CMF_LimitType", resourceCulture);
        }
    }

    internal static string CMF_LimitValue
    {
        get
        {
            return ResourceManager.GetString("CMF_LimitValue", resourceCulture);
        }
    }

    internal static string CMF_NameHeader
    {
        get
        {
            return ResourceManager.GetString("CMF_NameHeader", resourceCulture);
        }
    }

    internal static string CMF_Printing
    {
        get
        {
            return ResourceManager.GetString("CMF_Printing", resourceCulture);
        }
    }

    internal static string CMF_SKUHeader
    {
        get
        {
            return ResourceManager.GetString("CMF_SKUHeader", resourceCulture);
        }
    }

    internal static string CMF_TypeHeader
    {
        get
        {
            return ResourceManager.GetString("CMF_TypeHeader", resourceCulture);
        }
    }

    internal static string CMF_ValidFrom
    {
        get
        {
            return ResourceManager.GetString("CMF_ValidFrom", resourceCulture);
        }
    }

    internal static string CMF_ValidTo
    {
        get
        {
            return ResourceManager.GetString("CMF_ValidTo", resourceCulture);
        }
    }

    /// <summary>
    /// The confirmation text is returned as one string. If it needs the record's name, the caller
    /// has to combine it, since the getter takes no arguments.
    /// </summary>
    internal static string CMF_WantToDeleteRecord
    {
        get
        {
            return ResourceManager.GetString("CMF_WantToDeleteRecord", resourceCulture);
        }
    }

    /// <summary>
    /// Each icon getter reads an object instead of a string. A missing key returns null, and the
    /// null passes through the cast below unchanged.
    /// </summary>
    internal static global::System.Drawing.Icon Copy
    {
        get
        {
            // GetObject also takes resourceCulture, so a satellite assembly can supply its own
            // image under this key. That image then replaces the neutral one for that culture,
            // with the same parent fallback as for strings.
            object obj = ResourceManager.GetObject("Copy", resourceCulture);
            // This is a reference cast, not a conversion. An entry of another type under the key,
            // such as a Bitmap, throws InvalidCastException here instead of being turned into an
            // Icon.
            return ((global::System.Drawing.Icon)(obj));
        }
    }

    /// <summary>
    /// CopyWord is a string key separate from the icon key Copy. The two share a prefix only in the
    /// sorted member order.
    /// </summary>
    internal static string CopyWord
    {
        get
        {
            return ResourceManager.GetString("CopyWord", resourceCulture);
        }
    }

    /// <summary>
    /// The CPF keys are looked up independently, like every key here. One untranslated CPF entry
    /// falls back on its own, without affecting its neighbours.
    /// </summary>
    internal static string CPF_AutoApplied
    {
        get
        {
            return ResourceManager.GetString("CPF_AutoApplied", resourceCulture);
        }
    }

    internal static string CPF_CanBeCombined
    {
        get
        {
            return ResourceManager.GetString("CPF_CanBeCombined", resourceCulture);
        }
    }

    internal static string CPF_Carrier
    {
        get
        {
            return ResourceManager.GetString("CPF_Carrier", resourceCulture);
        }
    }

    internal static string CPF_Category
    {
        get
        {
            return ResourceManager.GetString("CPF_Category", resourceCulture);
        }
    }

    internal static string CPF_ContractTerm
    {
        get
        {
            return ResourceManager.GetString("CPF_ContractTerm", resourceCulture);
        }
    }

    internal static string CPF_ContractType
    {
        get
        {
            return ResourceManager.GetString("CPF_ContractType", resourceCulture);
        }
    }

    internal static string CPF_CostDrivenLimit
    {
        get
        {
            return ResourceManager.GetString("CPF_CostDrivenLimit", resourceCulture);
        }
    }

    internal static string CPF_CouponName
    {
        get
        {
            return ResourceManager.GetString("CPF_CouponName", resourceCulture);
        }
    }

    internal static string CPF_Department
    {
        get
        {
            return ResourceManager.GetString("CPF_Department", resourceCulture);
        }
    }

    internal static string CPF_Description
    {
        get
        {
            return ResourceManager.GetString("CPF_Description", resourceCulture);
        }
    }

    internal static string CPF_DiscountMethod
    {
        get
        {
            return ResourceManager.GetString("CPF_DiscountMethod", resourceCulture);
        }
    }

    internal static string CPF_DiscountValue
    {
        get
        {
            return ResourceManager.GetString("CPF_DiscountValue", resourceCulture);
        }
    }

    internal static string CPF_EffectiveDays
    {
        get
        {
            return ResourceManager.GetString("CPF_EffectiveDays", resourceCulture);
        }
    }

    internal static string CPF_EffectiveTime
    {
        get
        {
            return ResourceManager.GetString("CPF_EffectiveTime", resourceCulture);
        }
    }

    internal static string CPF_Limit
    {
        get
        {
            return ResourceManager.GetString("CPF_Limit", resourceCulture);
        }
    }

    internal static string CPF_Location
    {
        get
        {
            return ResourceManager.GetString("CPF_Location", resourceCulture);
        }
    }

    internal static string CPF_Manufacturers
    {
        get
        {
            return ResourceManager.GetString("CPF_Manufacturers", resourceCulture);
        }
    }

    internal static string CPF_MaximumDiscount
    {
        get
        {
            return ResourceManager.GetString("CPF_MaximumDiscount", resourceCulture);
        }
    }

    internal static string CPF_MultipleApplying
    {
        get
        {
            return ResourceManager.GetString("CPF_MultipleApplying", resourceCulture);
        }
    }

    internal static string CPF_MultipleApplyingPerProd
    {
        get
        {
            return ResourceManager.GetString("CPF_MultipleApplyingPerProd", resourceCulture);
        }
    }

    internal static string CPF_Parameter
    {
        get
        {
            return ResourceManager.GetString("CPF_Parameter", resourceCulture);
        }
    }

    internal static string CPF_PresentRequired
    {
        get
        {
            return ResourceManager.GetString("CPF_PresentRequired", resourceCulture);
        }
    }

    internal static string CPF_PriceProfileApplied
    {
        get
        {
            return ResourceManager.GetString("CPF_PriceProfileApplied", resourceCulture);
        }
    }

    internal static string CPF_PrintingDays
    {
        get
        {
            return ResourceManager.GetString("CPF_PrintingDays", resourceCulture);
        }
    }

    internal static string CPF_PrintWithSales
    {
        get
        {
            return ResourceManager.GetString("CPF_PrintWithSales", resourceCulture);
        }
    }

    internal static string CPF_Product
    {
        get
        {
            return ResourceManager.GetString("CPF_Product", resourceCulture);
        }
    }

    internal static string CPF_ProductPriceRange
    {
        get
        {
            return ResourceManager.GetString("CPF_ProductPriceRange", resourceCulture);
        }
    }

    internal static string CPF_ServicePlan
    {
        get
        {
            return ResourceManager.GetString("CPF_ServicePlan", resourceCulture);
        }
    }

    /// <summary>
    /// CPF_ServicePlanMRC and CPF_ServicePlanOptionsMRC have separate entries. Nothing here derives
    /// one text from the other.
    /// </summary>
    internal static string CPF_ServicePlanMRC
    {
        get
        {
            return ResourceManager.GetString("CPF_ServicePlanMRC", resourceCulture);
        }
    }

    internal static string CPF_ServicePlanOptions
    {
        get
        {
            return ResourceManager.GetString("CPF_ServicePlanOptions", resourceCulture);
        }
    }

    internal static string CPF_ServicePlanOptionsMRC
    {
        get
        {
            return ResourceManager.GetString("CPF_ServicePlanOptionsMRC", resourceCulture);
        }
    }

    internal static string CPF_SKU
    {
        get
        {
            return ResourceManager.GetString("CPF_SKU", resourceCulture);
        }
    }

    internal static string CPF_Title
    {
        get
        {
            return ResourceManager.GetString("CPF_Title", resourceCulture);
        }
    }

    internal static string CPF_Type
    {
        get
        {
            return ResourceManager.GetString("CPF_Type", resourceCulture);
        }
    }

    internal static string CPF_UserGroups
    {
        get
        {
            return ResourceManager.GetString("CPF_UserGroups", resourceCulture);
        }
    }

    internal static string CPF_Value
    {
        get
        {
            return ResourceManager.GetString("CPF_Value", resourceCulture);
        }
    }

    internal static string CPF_ValueDrivenLimit
    {
        get
        {
            return ResourceManager.GetString("CPF_ValueDrivenLimit", resourceCulture);
        }
    }

    /// <summary>
    /// Same shape as Copy. When the key is absent, the caller receives null rather than an
    /// exception, and when the entry has the wrong type, the cast throws.
    /// </summary>
    internal static global::System.Drawing.Icon Delete
    {
        get
        {
            object obj = ResourceManager.GetObject("Delete", resourceCulture);
            return ((global::System.Drawing.Icon)(obj));
        }
    }

    /// <summary>
    /// The key is looked up exactly as spelled, DublicateError. Renaming the property or the .resx
    /// entry alone breaks the match, and the getter then returns null.
    /// </summary>
    internal static string DublicateError
    {
        get
        {
            return ResourceManager.GetString("DublicateError", resourceCulture);
        }
    }

    internal static global::System.Drawing.Icon Edit
    {
        get
        {
            object obj = ResourceManager.GetObject("Edit", resourceCulture);
            return ((global::System.Drawing.Icon)(obj));
        }
    }

    /// <summary>
    /// EF_ProcessingLabel and EF_Title are two separate strings. Each one is read afresh whenever
    /// its getter runs.
    /// </summary>
    internal static string EF_ProcessingLabel
    {
        get
        {
            return ResourceManager.GetString("EF_ProcessingLabel", resourceCulture);
        }
    }

    internal static string EF_Title
    {
        get
        {
            return ResourceManager.GetString("EF_Title", resourceCulture);
        }
    }

    /// <summary>
    /// ElapsedTime and TimeLeft only return labels. Any time values shown next to them are
    /// formatted by the caller, not here.
    /// </summary>
    internal static string ElapsedTime
    {
        get
        {
            return ResourceManager.GetString("ElapsedTime", resourceCulture);
        }
    }

    /// <summary>
    /// Like the other icons, this follows resourceCulture and its fallback chain, and it returns
    /// null when no set on that chain holds the key.
    /// </summary>
    internal static global::System.Drawing.Icon Export
    {
        get
        {
            object obj = ResourceManager.GetObject("Export", resourceCulture);
            return ((global::System.Drawing.Icon)(obj));
        }
    }

    /// <summary>
    /// This pairs with TrueWord. bool.ToString always returns True or False whatever the culture,
    /// so showing booleans in the chosen language needs these stored texts instead.
    /// </summary>
    internal static string FalseWord
    {
        get
        {
            return ResourceManager.GetString("FalseWord", resourceCulture);
        }
    }

    /// <summary>
    /// The day words are .resx keys, not CultureInfo.DateTimeFormat.DayNames. A culture without a
    /// satellite shows the neutral text even when .NET itself knows that culture's day names.
    /// </summary>
    internal static string FridayWord
    {
        get
        {
            return ResourceManager.GetString("FridayWord", resourceCulture);
        }
    }

    /// <summary>
    /// FromWord and ToWord are separate keys. Code that joins them into a range reads each one and
    /// builds the phrase itself.
    /// </summary>
    internal static string FromWord
    {
        get
        {
            return ResourceManager.GetString("FromWord", resourceCulture);
        }
    }

    /// <summary>
    /// The icon key Help and the caption key btnHelp resolve independently, so one can be found
    /// while the other returns null.
    /// </summary>
    internal static global::System.Drawing.Icon Help
    {
        get
        {
            object obj = ResourceManager.GetObject("Help", resourceCulture);
            return ((global::System.Drawing.Icon)(obj));
        }
    }

    /// <summary>
    /// Each lbl key is its own entry, and nothing ties lblCarriers to SelectCarriers or to any
    /// other Select key with a similar name.
    /// </summary>
    internal static string lblCarriers
    {
        get
        {
            return ResourceManager.GetString("lblCarriers", resourceCulture);
        }
    }

    internal static string lblContractTerms
    {
        get
        {
            return ResourceManager.GetString("lblContractTerms", resourceCulture);
        }
    }

    internal static string lblContractTypes
    {
        get
        {
            return ResourceManager.GetString("lblContractTypes", resourceCulture);
        }
    }

    internal static string lblDiscountedProducts
    {
        get
        {
            return ResourceManager.GetString("lblDiscountedProducts", resourceCulture);
        }
    }

    internal static string lblEffectiveDays
    {
        get
        {
            return ResourceManager.GetString("lblEffectiveDays", resourceCulture);
        }
    }

    internal static string lblLocations
    {
        get
        {
            return ResourceManager.GetString("lblLocations", resourceCulture);
        }
    }

    internal static string lblManufacturers
    {
        get
        {
            return ResourceManager.GetString("lblManufacturers", resourceCulture);
        }
    }

    internal static string lblName
    {
        get
        {
            return ResourceManager.GetString("lblName", resourceCulture);
        }
    }

    internal static string lblPlanOptions
    {
        get
        {
            return ResourceManager.GetString("lblPlanOptions", resourceCulture);
        }
    }

    internal static string lblPlans
    {
        get
        {
            return ResourceManager.GetString("lblPlans", resourceCulture);
        }
    }

    internal static string lblPrintingDays
    {
        get
        {
            return ResourceManager.GetString("lblPrintingDays", resourceCulture);
        }
    }

    internal static string lblProducts
    {
        get
        {
            return ResourceManager.GetString("lblProducts", resourceCulture);
        }
    }

    internal static string lblProductsAdditional
    {
        get
        {
            return ResourceManager.GetString("lblProductsAdditional", resourceCulture);
        }
    }

    internal static string lblPromotionCriteria
    {
        get
        {
            return ResourceManager.GetString("lblPromotionCriteria", resourceCulture);
        }
    }

    internal static string lblUserGroups
    {
        get
        {
            return ResourceManager.GetString("lblUserGroups", resourceCulture);
        }
    }

    /// <summary>
    /// This is the sixth of the eight icon getters. Like the others, it returns whatever GetObject
    /// yields for this key and culture, cast to Icon.
    /// </summary>
    internal static global::System.Drawing.Icon List
    {
        get
        {
            object obj = ResourceManager.GetObject("List", resourceCulture);
            return ((global::System.Drawing.Icon)(obj));
        }
    }

    /// <summary>
    /// The class lists day words in alphabetical key order, not weekday order. Code that needs
    /// weekday order has to map it itself, for example DayOfWeek.Monday to MondayWord.
    /// </summary>
    internal static string MondayWord
    {
        get
        {
            return ResourceManager.GetString("MondayWord", resourceCulture);
        }
    }

    /// <summary>
    /// MRCIncorrect and TotalMRCIncorrect are separate messages, each returned as stored without
    /// formatting.
    /// </summary>
    internal static string MRCIncorrect
    {
        get
        {
            return ResourceManager.GetString("MRCIncorrect", resourceCulture);
        }
    }

    internal static string NameRequiredError
    {
        get
        {
            return ResourceManager.GetString("NameRequiredError", resourceCulture);
        }
    }

    /// <summary>
    /// The icon key New is distinct from the caption key btnNew. Each one falls back on its own
    /// when a satellite lacks it.
    /// </summary>
    internal static global::System.Drawing.Icon New
    {
        get
        {
            object obj = ResourceManager.GetObject("New", resourceCulture);
            return ((global::System.Drawing.Icon)(obj));
        }
    }

    internal static string NoneWord
    {
        get
        {
            return ResourceManager.GetString("NoneWord", resourceCulture);
        }
    }

    /// <summary>
    /// This is the last of the eight icon getters: Copy, Delete, Edit, Export, Help, List, New and
    /// Preview. All of them share the GetObject-and-cast shape and the same rules for null and for
    /// the cast.
    /// </summary>
    internal static global::System.Drawing.Icon Preview
    {
        get
        {
            object obj = ResourceManager.GetObject("Preview", resourceCulture);
            return ((global::System.Drawing.Icon)(obj));
        }
    }

    /// <summary>
    /// rbtnMRC and rbtnMRCTotal are two texts with separate keys, so their wording can differ
    /// between cultures.
    /// </summary>
    internal static string rbtnMRC
    {
        get
        {
            return ResourceManager.GetString("rbtnMRC", resourceCulture);
        }
    }

    internal static string rbtnMRCTotal
    {
        get
        {
            return ResourceManager.GetString("rbtnMRCTotal", resourceCulture);
        }
    }

    /// <summary>
    /// SalesPriceIncorrect and CEF_lblSalesPrice are unrelated entries. Changing the label does not
    /// change this message.
    /// </summary>
    internal static string SalesPriceIncorrect
    {
        get
        {
            return ResourceManager.GetString("SalesPriceIncorrect", resourceCulture);
        }
    }

    internal static string SaturdayWord
    {
        get
        {
            return ResourceManager.GetString("SaturdayWord", resourceCulture);
        }
    }

    /// <summary>
    /// SelectAll and UnSelectAll pair by name only. Each key is translated on its own.
    /// </summary>
    internal static string SelectAll
    {
        get
        {
            return ResourceManager.GetString("SelectAll", resourceCulture);
        }
    }

    /// <summary>
    /// The Select keys are separate prompt texts. Each returns null on its own if its entry is
    /// missing from every set on the culture chain.
    /// </summary>
    internal static string SelectCarriers
    {
        get
        {
            return ResourceManager.GetString("SelectCarriers", resourceCulture);
        }
    }

    internal static string SelectCategory
    {
        get
        {
            return ResourceManager.GetString("SelectCategory", resourceCulture);
        }
    }

    internal static string SelectContractTerms
    {
        get
        {
            return ResourceManager.GetString("SelectContractTerms", resourceCulture);
        }
    }

    internal static string SelectContractTypes
    {
        get
        {
            return ResourceManager.GetString("SelectContractTypes", resourceCulture);
        }
    }

    internal static string SelectDepartment
    {
        get
        {
            return ResourceManager.GetString("SelectDepartment", resourceCulture);
        }
    }

    internal static string SelectManufacturer
    {
        get
        {
            return ResourceManager.GetString("SelectManufacturer", resourceCulture);
        }
    }

    internal static string SelectPlanOptions
    {
        get
        {
            return ResourceManager.GetString("SelectPlanOptions", resourceCulture);
        }
    }

    internal static string SelectPlans
    {
        get
        {
            return ResourceManager.GetString("SelectPlans", resourceCulture);
        }
    }

    internal static string SelectProduct
    {
        get
        {
            return ResourceManager.GetString("SelectProduct", resourceCulture);
        }
    }

    internal static string SelectUserGroups
    {
        get
        {
            return ResourceManager.GetString("SelectUserGroups", resourceCulture);
        }
    }

    /// <summary>
    /// DayOfWeek numbers Sunday as 0 and Saturday as 6. Code that indexes these words by that enum
    /// must list the properties in that order, since the class orders them by key.
    /// </summary>
    internal static string SundayWord
    {
        get
        {
            return ResourceManager.GetString("SundayWord", resourceCulture);
        }
    }

    internal static string ThursdayWord
    {
        get
        {
            return ResourceManager.GetString("ThursdayWord", resourceCulture);
        }
    }

    internal static string TimeLeft
    {
        get
        {
            return ResourceManager.GetString("TimeLeft", resourceCulture);
        }
    }

    /// <summary>
    /// TodayWord is only a label. Any date shown with it is formatted by the caller under its own
    /// culture settings.
    /// </summary>
    internal static string TodayWord
    {
        get
        {
            return ResourceManager.GetString("TodayWord", resourceCulture);
        }
    }

    internal static string TotalMRCIncorrect
    {
        get
        {
            return ResourceManager.GetString("TotalMRCIncorrect", resourceCulture);
        }
    }

    internal static string ToWord
    {
        get
        {
            return ResourceManager.GetString("ToWord", resourceCulture);
        }
    }

    /// <summary>
    /// TrueWord is read under the same Culture as FalseWord, so a pair read together always comes
    /// from the same culture chain.
    /// </summary>
    internal static string TrueWord
    {
        get
        {
            return ResourceManager.GetString("TrueWord", resourceCulture);
        }
    }

    internal static string TuesdayWord
    {
        get
        {
            return ResourceManager.GetString("TuesdayWord", resourceCulture);
        }
    }

    internal static string UnSelectAll
    {
        get
        {
            return ResourceManager.GetString("UnSelectAll", resourceCulture);
        }
    }

    /// <summary>
    /// ValueWord and CPF_Value are distinct keys. The two texts can differ even though the names
    /// are alike.
    /// </summary>
    internal static string ValueWord
    {
        get
        {
            return ResourceManager.GetString("ValueWord", resourceCulture);
        }
    }

    /// <summary>
    /// WednesdayWord is the last key in the class. It completes the seven day words, Monday through
    /// Sunday, each looked up under resourceCulture like every other string.
    /// </summary>
    internal static string WednesdayWord
    {
        get
        {
            return ResourceManager.GetString("WednesdayWord", resourceCulture);
        }
    }
}
