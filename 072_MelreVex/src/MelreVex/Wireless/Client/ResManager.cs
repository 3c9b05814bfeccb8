/*
 * Resolves display text for ResourceMessage keys and plain string keys. A static constructor finds
 * the first embedded resource whose name ends in "messages.resources" in the assembly holding
 * ResourceMessageAssemblyIdentification. It builds one shared ResourceManager over that resource
 * and caches the application name from SystemEventHandler.Config. The enum overloads answer two
 * keys from that cached name and send a fixed set of keys to WhiteLabels.Messages. Every other key
 * becomes its enum member name and goes to the string overloads, which read the resource and turn
 * each literal backslash-n pair into a real newline.
 */
using System;
using System.Reflection;
using System.Resources;
using MelreVex.BUGReport;
using MelreVex.Wireless.Client.Messages;

namespace MelreVex.Wireless.Client
{
	public class ResManager
	{
		/// <summary>
		/// Shared by all calls; it is assigned once by the static constructor and never replaced.
		/// </summary>
		private static ResourceManager _resManager = null;
		/// <summary>
		/// Read once when the type initializes, so later changes to the configured name are not
		/// seen here.
		/// </summary>
		private static string applicationName;

        static ResManager()
        {
            // Stays null unless a matching resource is found, which is what the check below tests.
            string resourceName = null;
            applicationName = SystemEventHandler.Config.ApplicationName;

            // The type only serves to locate its assembly, so resources are read from that
            // assembly and not from whichever assembly calls ResManager.
            Assembly callingAssembly = Assembly.GetAssembly(typeof(ResourceMessageAssemblyIdentification));
            // Names are taken in the order the assembly reports them, and the loop stops at the
            // first match.
            foreach (string name in callingAssembly.GetManifestResourceNames())
            {
                if (name.EndsWith("messages.resources"))
                {
                    // ResourceManager needs the base name without the extension: a resource named
                    // A.B.messages.resources gives the base name A.B.messages.
                    resourceName = name.Substring(0, name.LastIndexOf(".resources"));
                    break;
                }
            }
            if (resourceName == null)
            {
                // Because this is thrown from a static constructor, it surfaces as a
                // TypeInitializationException on the first use of ResManager, and the type stays
                // unusable for the rest of the process.
                throw new Exception("Resource file not found!");
            }

            // Names that differ only in case ("information", "Information") are one resource.
            _resManager = new ResourceManager(resourceName, callingAssembly) { IgnoreCase = true };
        }

		public static string GetString(ResourceMessage key)
		{
			// Special cases are checked in order before the resource file is used.
			// APPLICATION_NAME and WIRELESS_STANDARD_MESSAGE come from the cached application
			// name. The keys listed after them come from WhiteLabels.Messages and are returned as
			// they are, without the newline conversion that the string overloads apply.
			if (key == ResourceMessage.APPLICATION_NAME)
				return applicationName;
			else if (ResourceMessage.WIRELESS_STANDARD_MESSAGE == key)
				return DefaultMessageCaption;
			else if (ResourceMessage.MFF_APP_EXIT_CONFIRM == key)
				return WhiteLabels.Messages.MFF_APP_EXIT_CONFIRM;
			else if (ResourceMessage.ACTPROC_NOUPDATE == key)
				return WhiteLabels.Messages.ACTPROC_NOUPDATE;
			else if (ResourceMessage.ACTPROC_UPDATECANCEL == key)
				return WhiteLabels.Messages.ACTPROC_UPDATECANCEL;
			else if (ResourceMessage.PINPAD_UNAVAILABLE == key)
				return WhiteLabels.Messages.PINPAD_UNAVAILABLE;
			else if (ResourceMessage.PINPADISINACTIVENOW == key)
				return WhiteLabels.Messages.PINPADISINACTIVENOW;
			else if (ResourceMessage.CELLUPHONE_LOGIN_NEEDS_LINKING == key)
				return WhiteLabels.Messages.CELLUPHONE_LOGIN_NEEDS_LINKING;
			else if (ResourceMessage.MMW_ERR_GENERAL == key)
				return WhiteLabels.Messages.MMW_ERR_GENERAL;
			else if (ResourceMessage.CRZRS_ERR_EXCEL == key)
				return WhiteLabels.Messages.CRZRS_ERR_EXCEL;
			else if (ResourceMessage.MFF_ERR_CONFIG_NOT_FOUND == key)
				return WhiteLabels.Messages.MFF_ERR_CONFIG_NOT_FOUND;
			else if (ResourceMessage.EH_ERR_EXCEL == key)
				return WhiteLabels.Messages.EH_ERR_EXCEL;
			else if (ResourceMessage.AUM_ERR_UPDATE == key)
				return WhiteLabels.Messages.AUM_ERR_UPDATE;
			else if (ResourceMessage.AUM_ERR == key)
				return WhiteLabels.Messages.AUM_ERR;
			else if (ResourceMessage.STORE_MANAGER_ENDED_LICENSES == key)
				return WhiteLabels.Messages.STORE_MANAGER_ENDED_LICENSES;
			else if (ResourceMessage.SMAN_YOU_CANT_ADD_MORE_RETAILS == key)
				return WhiteLabels.Messages.SMAN_YOU_CANT_ADD_MORE_RETAILS;
			else if (ResourceMessage.REM_ADD_SUCCES == key)
				return WhiteLabels.Messages.REM_ADD_SUCCES;
			else if (ResourceMessage.CT_SAVE_FAILED == key)
				return WhiteLabels.Messages.CT_SAVE_FAILED;
			else if (ResourceMessage.SALE_CASHREGISTER_REMOTECALL_TIMEOUTEXCEPTION == key)
				return WhiteLabels.Messages.SALE_CASHREGISTER_REMOTECALL_TIMEOUTEXCEPTION;
			else if (ResourceMessage.DOC_DATA_PROCESSING_INFO_ERROR == key)
				return WhiteLabels.Messages.DOC_DATA_PROCESSING_INFO_ERROR;
			else if (ResourceMessage.WordMailMergeError == key)
				return WhiteLabels.Messages.WordMailMergeError;
			else if (ResourceMessage.WordMailMerge_CantDeleteTempFile == key)
				return WhiteLabels.Messages.WordMailMerge_CantDeleteTempFile;
			else if (ResourceMessage.CREDITCARD_SWIPE_ERROR == key)
				return WhiteLabels.Messages.CREDITCARD_SWIPE_ERROR;
			else if (ResourceMessage.CREDITCARDVOIDERROR == key)
				return WhiteLabels.Messages.CREDITCARDVOIDERROR;
			else if (ResourceMessage.STORELICENCEVIOLATION == key)
				return WhiteLabels.Messages.STORELICENCEVIOLATION;
			else if (ResourceMessage.SOSCFGPage_AutoOrderPaimentDisableTooltip == key)
				return WhiteLabels.Messages.SOSCFGPage_AutoOrderPaimentDisableTooltip;
			else if (ResourceMessage.SCHEDULE_ACTIVATION == key)
				return WhiteLabels.Messages.SCHEDULE_ACTIVATION;
			else if (ResourceMessage.BillPaymentProcessingMessage == key)
				return WhiteLabels.Messages.BillPaymentProcessingMessage;

			// Any other key is looked up by its enum member name, so a member called X needs a
			// resource entry named X.
			return GetString(Enum.GetName(typeof (ResourceMessage), key));
		}

		public static string GetString( ResourceMessage key, params object[] args)
		{
			// This uses the same routing as the single-argument overload, but args reach only the
			// text of the first six white-label keys and the resource fallback. The two name-based
			// keys and the remaining white-label keys ignore args. Formatting runs before the
			// newline conversion, so a literal backslash-n inside an argument also becomes a
			// newline.
			if (key == ResourceMessage.APPLICATION_NAME)
				return applicationName;
			else if (ResourceMessage.WIRELESS_STANDARD_MESSAGE == key)
				return DefaultMessageCaption;
			else if (ResourceMessage.MFF_APP_EXIT_CONFIRM == key)
				return string.Format(WhiteLabels.Messages.MFF_APP_EXIT_CONFIRM, args).Replace("\\n", "\n");
			else if (ResourceMessage.ACTPROC_NOUPDATE == key)
				return string.Format(WhiteLabels.Messages.ACTPROC_NOUPDATE, args).Replace("\\n", "\n");
			else if (ResourceMessage.ACTPROC_UPDATECANCEL == key)
				return string.Format(WhiteLabels.Messages.ACTPROC_UPDATECANCEL, args).Replace("\\n", "\n");
			else if (ResourceMessage.PINPAD_UNAVAILABLE == key)
				return string.Format(WhiteLabels.Messages.PINPAD_UNAVAILABLE, args).Replace("\\n", "\n");
			else if (ResourceMessage.PINPADISINACTIVENOW == key)
				return string.Format(WhiteLabels.Messages.PINPADISINACTIVENOW, args).Replace("\\n", "\n");
			else if (ResourceMessage.CELLUPHONE_LOGIN_NEEDS_LINKING == key)
				return string.Format(WhiteLabels.Messages.CELLUPHONE_LOGIN_NEEDS_LINKING, args).Replace("\\n", "\n");
			else if (ResourceMessage.MMW_ERR_GENERAL == key)
				return WhiteLabels.Messages.MMW_ERR_GENERAL.Replace("\\n", "\n");
			else if (ResourceMessage.CRZRS_ERR_EXCEL == key)
				return WhiteLabels.Messages.CRZRS_ERR_EXCEL.Replace("\\n", "\n");
			else if (ResourceMessage.MFF_ERR_CONFIG_NOT_FOUND == key)
				return WhiteLabels.Messages.MFF_ERR_CONFIG_NOT_FOUND.Replace("\\n", "\n");
			else if (ResourceMessage.EH_ERR_EXCEL == key)
				return WhiteLabels.Messages.EH_ERR_EXCEL.Replace("\\n", "\n");
			else if (ResourceMessage.AUM_ERR_UPDATE == key)
				return WhiteLabels.Messages.AUM_ERR_UPDATE.Replace("\\n", "\n");
			else if (ResourceMessage.AUM_ERR == key)
				return WhiteLabels.Messages.AUM_ERR.Replace("\\n", "\n");
			else if (ResourceMessage.STORE_MANAGER_ENDED_LICENSES == key)
				return WhiteLabels.Messages.STORE_MANAGER_ENDED_LICENSES.Replace("\\n", "\n");
			else if (ResourceMessage.SMAN_YOU_CANT_ADD_MORE_RETAILS == key)
				return WhiteLabels.Messages.SMAN_YOU_CANT_ADD_MORE_RETAILS.Replace("\\n", "\n");
			else if (ResourceMessage.REM_ADD_SUCCES == key)
				return WhiteLabels.Messages.REM_ADD_SUCCES.Replace("\\n", "\n");
			else if (ResourceMessage.CT_SAVE_FAILED == key)
				return WhiteLabels.Messages.CT_SAVE_FAILED.Replace("\\n", "\n");
			else if (ResourceMessage.SALE_CASHREGISTER_REMOTECALL_TIMEOUTEXCEPTION == key)
				return WhiteLabels.Messages.SALE_CASHREGISTER_REMOTECALL_TIMEOUTEXCEPTION.Replace("\\n", "\n");
			else if (ResourceMessage.DOC_DATA_PROCESSING_INFO_ERROR == key)
				return WhiteLabels.Messages.DOC_DATA_PROCESSING_INFO_ERROR.Replace("\\n", "\n");
			else if (ResourceMessage.WordMailMergeError == key)
				return WhiteLabels.Messages.WordMailMergeError.Replace("\\n", "\n");
			else if (ResourceMessage.WordMailMerge_CantDeleteTempFile == key)
				return WhiteLabels.Messages.WordMailMerge_CantDeleteTempFile.Replace("\\n", "\n");
			else if (ResourceMessage.CREDITCARD_SWIPE_ERROR == key)
				return WhiteLabels.Messages.CREDITCARD_SWIPE_ERROR.Replace("\\n", "\n");
			else if (ResourceMessage.CREDITCARDVOIDERROR == key)
				return WhiteLabels.Messages.CREDITCARDVOIDERROR.Replace("\\n", "\n");
			else if (ResourceMessage.STORELICENCEVIOLATION == key)
				return WhiteLabels.Messages.STORELICENCEVIOLATION.Replace("\\n", "\n");
			else if (ResourceMessage.SOSCFGPage_AutoOrderPaimentDisableTooltip == key)
				return WhiteLabels.Messages.SOSCFGPage_AutoOrderPaimentDisableTooltip.Replace("\\n", "\n");
			else if (ResourceMessage.SCHEDULE_ACTIVATION == key)
				return WhiteLabels.Messages.SCHEDULE_ACTIVATION.Replace("\\n", "\n");
			else if (ResourceMessage.BillPaymentProcessingMessage == key)
				return WhiteLabels.Messages.BillPaymentProcessingMessage.Replace("\\n", "\n");

			// Args are passed on, so placeholders such as {0} in the resource text are filled
			// before newlines are converted.
			return GetString(Enum.GetName(typeof (ResourceMessage), key), args);
		}

		public static string GetString(string key)
		{
			// Resource entries store line breaks as the two characters backslash and n; this turns
			// each pair into a newline, so an entry "Saved\nDone" comes back as two lines.
			return _resManager.GetString(key).Replace("\\n", "\n");
		}

		public static string GetString(string key, params object[] args)
		{
			// String.Format throws FormatException when the text names a placeholder index beyond
			// the args supplied, for example {1} with only one argument.
			return String.Format(_resManager.GetString(key), args).Replace("\\n", "\n");
		}

		public static string DefaultMessageCaption
		{
			get
			{
				// With an application name of Shop this returns "Shop Message".
				return applicationName + " Message";
			}
		}
	}
}
