/*
 * Describes one supported language for the client. It holds the language code and name plus zip
 * and SSN mask strings, all fixed at construction. It also builds a culture object from the code
 * and answers whether a language name reported by the server is acceptable.
 */
using System;
using System.Globalization;

namespace MelreVex.Wireless.Client.Localization
{
	public class Language
	{
	
		private readonly string _code=String.Empty;
		private readonly string _langName=String.Empty;
		private readonly string _zipMask=String.Empty;
		private readonly string _zipRegEx=String.Empty;
		private readonly string _ssnMask=String.Empty;
		private readonly string _ssnGridMask=String.Empty;
		private readonly string _ssnGridMaskHidden=String.Empty;

		/// <summary>
		/// Leaves every field at its empty-string initializer.
		/// </summary>
		private Language()
		{
		}

		public Language(string code, string name, string zipMask, string zipRegEx, string ssnMask, string ssnGridMask, string ssnGridMaskHidden)
		{
			_code=code;
			_langName=name;
			_zipMask = zipMask;
			_zipRegEx=zipRegEx;
			_ssnMask = ssnMask;
			_ssnGridMask = ssnGridMask;
			_ssnGridMaskHidden = ssnGridMaskHidden;			
		}

		public string Code
		{
			get{return _code;}
		}

		public string Name
		{
			get{return _langName;}
		}

		public string ZipCodeMask
		{
			get {return _zipMask;}
		}

		public string SSNMask
		{
			get {return _ssnMask;}
		}

		public string SSNGridMask
		{
			get {return _ssnGridMask;}
		}

		public string SSNGridMaskHidden
		{
			get {return _ssnGridMaskHidden;}
		}

		public CultureInfo CultureInfo
		{
			// A new CultureInfo is built on each read. Passing false for useUserOverride makes it
			// ignore the user's regional overrides, so formatting depends only on the code.
			get { return new CultureInfo(_code, false); }
		}

		public bool IsLanguageCompatible(string lang)
		{
			// Returns true when the names match exactly, or whenever this language is named
			// "English". For example, a current language of "English" accepts any server language,
			// while "German" accepts only "German".
			return Name.Equals(lang) || Name.Equals("English");
		}

		public bool IsZipCompatible(string zip)
		{
			// Every zip string is accepted. The stored zip mask and regular expression are not
			// consulted.
			return true;
		}

	}
}
