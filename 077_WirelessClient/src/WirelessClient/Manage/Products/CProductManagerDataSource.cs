/*
 * Lazily builds a typed WirelessDataSet with constraint checking turned off, and exposes a view of
 * its vw_products table filtered to rows whose Active is 'Y' and sorted by ID.
 */
using System.ComponentModel;
using System.Data;
using WW.Common.Data;

namespace WirelessClient.Manage.Products {
	public class CProductManagerDataSource : Component {
		private System.ComponentModel.Container components = null; // Required designer variable.
		private DataView dvProducts1 = null;
		private WirelessDataSet m_dataset;

		public CProductManagerDataSource(System.ComponentModel.IContainer container) {
			container.Add(this);
			InitializeComponent();
		}

		public CProductManagerDataSource() {
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DataView ViewProducts {
			get {
				if (dvProducts1 == null) {
					// This is built on first read from DS, so reading this property also creates
					// the dataset.
					dvProducts1 = new DataView(DS.vw_products);
					dvProducts1.RowFilter = "Active='Y'";
					dvProducts1.Sort = "ID";
				}
				return dvProducts1;
			}
		}

		public WirelessDataSet DS {
			get {
				if (m_dataset == null) {
					m_dataset = new WirelessDataSet();
					// With constraints off, loaded rows are not checked against keys or relations.
					m_dataset.EnforceConstraints = false;
				}
				return m_dataset;
			}
		}

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
	}
}
