using System;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace ValnoLia.Localization
{
	/// <summary>
	/// The user-control counterpart of LocalizationFormBase: on load it applies the session's
	/// language to its controls, and it looks up its own localized strings.
	/// </summary>
	public class LocalizationUserControlBase : UserControl
	{
		#region IsDefaultLanguage
		/// <summary>
		/// Empty language or en-US counts as the default, as for LocalizationFormBase.
		/// </summary>
		public bool IsDefaultLanguage()
		{
			string selectedLanguage = GetSelectedLanguage();
			return string.IsNullOrEmpty(selectedLanguage) || (selectedLanguage == "en-US");
		}
		#endregion

		#region OnLoad
		protected override void OnLoad(EventArgs e)
		{
			// Base runs first, so Load handlers of derived controls still see the untranslated texts.
			base.OnLoad(e);

			// do not apply localization in design mode
			if (DesignMode)
				return;

			string selectedLang = GetSelectedLanguage();
			if (string.IsNullOrEmpty(selectedLang) || (selectedLang == "en-US"))
				return;     // nothing to do

			// Translation errors are swallowed so the control still shows its default texts.
			try
			{
				LocalizationUtil.ApplyLanguage(this, selectedLang);
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region GetLocalizedString
		/// <summary>
		/// Looks the key up in the resources of the runtime type and then of each base type up to
		/// the first framework type. Returns null when none has the key; a literal backslash-n in
		/// the stored text becomes a real newline.
		/// </summary>
		public string GetLocalizedString(string key)
		{
			if (string.IsNullOrEmpty(key))
				throw new System.ArgumentException("key is null or empty.", "key");

			Type currentType = this.GetType();
			string at = null;
			CultureInfo c = new CultureInfo(GetSelectedLanguage());
			do
			{
				ResourceManager resManager = new ResourceManager(currentType);
				try
				{
					at = resManager.GetResourceSet(c, true, true).GetString(key);
				}
				catch
				{
					// a type without resources is skipped
				}
				currentType = currentType.BaseType;
			}
			while ((at == null) && (currentType != null) &&
				(!currentType.FullName.StartsWith("System")));

			if (at != null)
				at = at.Replace("\\n", "\n");

			return at;
		}
		#endregion

		#region GetSelectedLanguage
		/// <summary>
		/// The session's current language code; en-US in design mode.
		/// </summary>
		protected string GetSelectedLanguage()
		{
			if (DesignMode)
				return "en-US";

			return MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code;
		}
		#endregion
	}
}
