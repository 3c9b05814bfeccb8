using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;

using System.Resources;
using MelreVex.Wireless.Client;
using System.Linq;

namespace ValnoLia.Localization 
{
	/// <summary>
	/// Summary description for LocalizationFormBase.
	/// </summary>
	public class LocalizationFormBase : Form
	{
		#region Fields

		// Configuration key of the current language
		private const string LanguageConfigParam = "Connection.CurrentLanguage";


		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the LocalizationFormBase class.
		/// </summary>
		public LocalizationFormBase()
		{
		}


		#endregion

        #region Methods

        #region IsDefaultLanguage
        public bool IsDefaultLanguage()
        {
            // Empty language or en-US counts as the default; OnLoad applies the same rule to skip
            // translation.
            string selectedLanguage = GetSelectedLanguage();

            // assume no selected language means default
            // default language is en-US
            return string.IsNullOrEmpty(selectedLanguage) || (selectedLanguage == "en-US");
        }
        #endregion



        #region FormatDateTime4SQL
        public string FormatDateTime4SQL(DateTime dt)
        {
            return GetLocalizationHelper().FormatDateTime4SQL(dt);
        }
        #endregion


        #region Out of the MDI area
        // Under Mono a form taken out of the MDI area (MdiParent = null, as the screens shown as
        // dialogs are) keeps the MDI window manager's handlers on its moves, size, text, visibility
        // and closing, which fail on the parent it no longer has: they go with the parent.
        private static readonly object[] MdiEventKeys = new[] { "LocationChangedEvent", "SizeChangedEvent", "TextChangedEvent", "VisibleChangedEvent", "ClosedEvent" }
            .Select(name => (name == "ClosedEvent" ? typeof(Form) : typeof(Control)).GetField(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic))
            .Where(field => field != null).Select(field => field.GetValue(null)).ToArray();

        private void DropMdiHandlers()
        {
            if (MdiParent != null)
                return;
            foreach (object key in MdiEventKeys)
            {
                Delegate handlers = Events[key];
                if (handlers != null)
                    foreach (Delegate handler in handlers.GetInvocationList())
                        if (handler.Target != null && handler.Target.GetType().Name == "MdiWindowManager")
                            Events.RemoveHandler(key, handler);
            }
        }

        protected override void OnLocationChanged(EventArgs e) { DropMdiHandlers(); base.OnLocationChanged(e); }

        protected override void OnSizeChanged(EventArgs e) { DropMdiHandlers(); base.OnSizeChanged(e); }

        protected override void OnTextChanged(EventArgs e) { DropMdiHandlers(); base.OnTextChanged(e); }

        protected override void OnVisibleChanged(EventArgs e) { DropMdiHandlers(); base.OnVisibleChanged(e); }
        #endregion

        #region OnLoad
        protected override void OnLoad(EventArgs e)
		{
			// Base runs first, so Load handlers of derived forms still see the untranslated texts.
			base.OnLoad (e);

			// do not apply localization in design mode
			if (DesignMode)
				return;


			// load the XML file for this form and apply the translation
			string selectedLang = GetSelectedLanguage();

			// assume no selected language means default
			// default language is en-US
			if (string.IsNullOrEmpty(selectedLang) || (selectedLang == "en-US"))
				return;     // nothing to do


                // Translation errors are swallowed so the form still opens with its default texts.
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
		/// Returns null when no type in the chain has the key; a literal backslash-n in the stored
		/// text becomes a real newline.
		/// </summary>
		public string GetLocalizedString(string key)
		{
			if (string.IsNullOrEmpty(key))
				throw new System.ArgumentException("key is null or empty.", "key");

			// go up until life lasts and starts with System
			Type currentType = this.GetType();

			string at = null;

            // Built outside the try, so an unknown language code throws to the caller; an empty
            // code gives the invariant culture.
            System.Globalization.CultureInfo c = new CultureInfo(GetSelectedLanguage());
			do 
			{
				// Lookup starts at the runtime type, so a derived form can override a key defined
				// for its base.
				ResourceManager resManager = new ResourceManager(currentType);

				try
				{
					// With tryParents set, fr-CA falls back to fr and then the neutral resources;
					// a missing resource set throws and is ignored.
					at = resManager.GetResourceSet(c, true, true).GetString(key);
				}
				catch
				{
					// just ignore exception
				}

				// get previous type
				currentType = currentType.BaseType;

				// loop until complete
			}
			// Stops at the first hit or at the first framework type, e.g.
			// System.Windows.Forms.Form, whose resources are never searched.
			while ((at == null) && (currentType != null) &&
				(!currentType.FullName.StartsWith("System")));

			// replace \n for newline
			if (at != null)
				at = at.Replace("\\n", "\n");

			// null or object not found
			return at;

		}
		#endregion

		#region GetLocalizationHelper
		public MelreVex.Wireless.Client.Localization.LocalizationHelper GetLocalizationHelper()
		{
            return MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.
				SessionManager.LocalizationHelper;
		}
		#endregion

		
	
		#region ProcessDialogKey
		protected override bool ProcessDialogKey(Keys keyData)
		{
			return base.ProcessDialogKey (keyData);
		}
		#endregion

		#region ProcessCmdKey
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{


			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion

		#region DisplayResourceHelper
		private void DisplayResourceHelper()
		{
			// go up control chain to add all containers that are higher than this
			Control[] list = this.GetContainers(this);

			// The form itself is used when it holds no user controls.
			Control selectedControl = this;

			// ask user wish container is selected
			if (list.Length > 1)
			{
				using (ContainerChooserScreen dlg = new ContainerChooserScreen(list))
				{
					// we cancel - get out
					if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
						return;

					// get the container to work on
					selectedControl = dlg.GetSelectedControl();
				}
			}

			// now call resource creatio with the selected container
			string res = LocalizationUtil.CreateResource(selectedControl);


			// and present it
			using (ResourceHelperScreen screen = new ResourceHelperScreen(selectedControl.GetType(), res))
			{
				screen.ShowDialog();
			}
		}
		#endregion

		#region GetSelectedLanguage
		/// <summary>
		/// Gets the selected language.
		/// </summary>
		/// <value>The selected language.</value>
		protected string GetSelectedLanguage()
		{
			// on design mode return the default language
			if (DesignMode)
                return "en-US";
				

			// get the selected language from the session
			return MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code;
		}
		#endregion

		#region IsContainer
		/// <summary>
		/// Collects the parent and every user control it contains
		/// </summary>
		private Control[] GetContainers(Control parent)
		{
			// Order is the parent first, then user controls depth-first in Controls order.
			List<Control> at = new List<Control>(20);

			// first one is shortcut
			at.Add(parent);

			// the rest is loop-de loop
			ControlWalkerInternal(parent, at);

			return at.ToArray();
		}

		private void ControlWalkerInternal(Control parent, List<Control> collection)
		{
			foreach (Control child in parent.Controls)
			{
				if (IsContainer(child))
					collection.Add(child);

				// Recurses into every child, not only containers, so user controls nested in
				// panels are still found.
				ControlWalkerInternal(child, collection);
			}
		}


		/// <summary>
		/// True only when UserControl appears in the base chain before Control; the form itself and
		/// plain controls return false.
		/// </summary>
		private bool IsContainer(Control container)
		{
			Type currentType = container.GetType();

			do
			{
				if (null == currentType)
					return false;

				if (currentType == typeof(UserControl))
					return true;

				currentType = currentType.BaseType;
			}
			while (currentType != typeof(Control));


			return false;
		}
		#endregion

	

		#endregion

	}
}
