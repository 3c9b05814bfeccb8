/*
 * Supplies the rows for the work-time log grid: it fetches the entries for one work-time ID from
 * the service and keeps them in a lazily created collection, which it exposes through IListSource.
 * The viewer form binds its grid to this component and then calls SelectEmployeeWorkTimeLogViewer.
 * That method converts the returned timestamps to local time and merges them into the same
 * collection the grid already holds.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using BusinessBase;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Client;

namespace WirelessClient.Manage.Employee.EmployeeTimeClockChecking {
	public class EmployeeWorkTimeLogViewerComponent : System.ComponentModel.Component, System.ComponentModel.IListSource {
		private System.ComponentModel.Container components = null;
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose ( bool disposing ) {
			if ( disposing ) {
				if ( components != null ) {
					components.Dispose ();
				}
			}
			base.Dispose ( disposing );
		}
		#endregion

		private FLCollection _employeesWorkTimeLogItems;
		/// <summary>
		/// The collection is created on first access, so GetList returns the same non-null
		/// collection the grid is bound to, even before any query has run.
		/// </summary>
		FLCollection EmployeesWorkTimeLogItems {
			get {
				if ( _employeesWorkTimeLogItems == null ) {
					_employeesWorkTimeLogItems = new FLCollection ( typeof ( EmployeeWorkTimeLogViewerItem ) );
				}
				return _employeesWorkTimeLogItems;
			}
		}
		public EmployeeWorkTimeLogViewerComponent ( System.ComponentModel.IContainer container ) {
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			container.Add ( this );
			InitializeComponent ();
		}

		public EmployeeWorkTimeLogViewerComponent () {
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent ();
		}


		private void InitializeComponent () {
			this.components = new System.ComponentModel.Container ();
		}

		#region IListSource Members
		public System.Collections.IList GetList () {
			return this.EmployeesWorkTimeLogItems;
		}
		/// <summary>
		/// Gets a value indicating whether the collection is a collection of System.Collections.IList 
		/// objects. Always returns false.
		/// </summary>
		public bool ContainsListCollection {
			get {
				return false;
			}
		}
		#endregion

		/// <summary>
		/// The item works as a query template: only emWorkTimeID is set, and the service is asked
		/// for the matching log entries.
		/// </summary>
		public void SelectEmployeeWorkTimeLogViewer ( int rowID ) {
			EmployeeWorkTimeLogViewerItem employeeWorkTimeLogItem = new EmployeeWorkTimeLogViewerItem ();
			employeeWorkTimeLogItem.emWorkTimeID = rowID;

			ServiceMessage msg = new ServiceMessage ();

			msg.AddQuery ( "EmployeeWorkTImeLog", employeeWorkTimeLogItem );

			FLCollection EmployeeWorkTimeLogItems = (FLCollection)( TransportFacade.GetItems ( msg, null ).GetValue ( "EmployeeWorkTImeLog" ) );

			foreach ( EmployeeWorkTimeLogViewerItem item in EmployeeWorkTimeLogItems ) {
				// ToLocalTime treats a UTC or unspecified value as UTC, so an entry stored as
				// 14:00 and viewed at UTC+2 becomes 16:00.
				item.RecordDateTime = item.RecordDateTime.ToLocalTime ();
				item.LoginDateTime = item.LoginDateTime.ToLocalTime ();
				// The logoff time may be absent; a null value is left as it is, and the grid shows
				// it as N/A.
				if ( item.LogoffDateTime is DateTime ) {
					item.LogoffDateTime = ( (DateTime)item.LogoffDateTime ).ToLocalTime ();
				}
			}
			EmployeesWorkTimeLogItems.Merge ( EmployeeWorkTimeLogItems );
		}

	}
}
