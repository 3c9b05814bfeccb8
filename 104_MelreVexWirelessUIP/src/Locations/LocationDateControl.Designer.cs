using MelreVex.Wireless.Business;
using ValnoLia.Localization;
using WW.Common.Data;
using System.Windows.Forms;
namespace MelreVex.Wireless.UIP.Locations
{
	/// <summary>
	/// Summary description for LocationDateControl.
	/// </summary>
	public partial class LocationDateControl : LocalizationUserControlBase
	{

		private const string columnContactInformation	= "ContactInformation";
		private const string columnContactTypeID			= "ContactTypeID";
		private const string columnContactDescription	= "ContactDescription";
		private const int	 Web								= 3;
		private const int	 Email							= 4;
		private const int	 PrimaryPhone					   = 5;
		private System.Windows.Forms.GroupBox grbAddress;
		private System.Windows.Forms.TextBox txbAddress2;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtAddressZip;
		private System.Windows.Forms.ComboBox cmbState;
		private System.Windows.Forms.TextBox txbAddress1;
		private System.Windows.Forms.TextBox txbCity;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private LocationDateControlComponent contactInformationComponent;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txbDisplayName;
        private System.Windows.Forms.TextBox txbFullName;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnCompanyLogo;
		private System.Windows.Forms.GroupBox groupBoxContactInformation;
        private BusinessBase.FLCollection _dictContactInformationTypeItem;
		
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid_ContactInformation;

		private MelreVex.Wireless.Client.CompanyLogo LastLogoCompany = null;
		private System.Windows.Forms.CheckBox chbActive;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblClass;
		private System.Windows.Forms.CheckBox chbStore;
		private System.Windows.Forms.CheckBox chbWarehouse;
		private System.Windows.Forms.CheckBox chbCorporateOffice;
		private System.Windows.Forms.GroupBox groupBoxPurchasing;
		private System.Windows.Forms.Label lblLocationType;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceLocationType;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor editorContractType;
		private Infragistics.Win.Misc.UltraLabel lblTransitTime;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneTransitTime;	
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneDefectPercentage;
		private Infragistics.Win.Misc.UltraLabel lblDefectPercentage;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneProcessingTime;
		private Infragistics.Win.Misc.UltraLabel lblProcessingTime;
		private System.Windows.Forms.GroupBox groupBoxSupplier;
		private Infragistics.Win.Misc.UltraLabel lblWarehouse;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceWarehouse;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edProfile;
		private System.Windows.Forms.CheckBox chDaylight;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbTimeZone;
        private System.Windows.Forms.Label lblCountry;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCountry;
        private System.ComponentModel.Composition.Hosting.CompositionContainer _container;
        private bool _internalLocationClassUpdate;
        private MelreVex.Wireless.Business.LocationContactInformationItem _emptyLineObject;
        private bool IsDeleteConfirmNeeded;

       
	}
}
