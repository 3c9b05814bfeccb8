using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;

using BusinessBase;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;

namespace MelreVex.Wireless.UIP.Locations
{
	/// <summary>
	/// Binding source for a location's contact rows. It implements IListSource so a grid can bind
	/// to it directly.
	/// </summary>
	public class LocationDateControlComponent : System.ComponentModel.Component, System.ComponentModel.IListSource
	{
		private System.ComponentModel.Container components = null;


		private BusinessBase.FLCollection _locitonContactInformation;
		
		/// <summary>
		/// Created on first access. AllowNew lets a bound grid add rows. Callers never get null.
		/// </summary>
		public BusinessBase.FLCollection LocatiocContactInformation
		{
			get
			{ 
				if(_locitonContactInformation == null )
				{
					_locitonContactInformation = new FLCollection( typeof(LocationContactInformationItem) );
					_locitonContactInformation.AllowNew = true;					
				}
				return _locitonContactInformation; 
			}
		}
		
		public LocationDateControlComponent()
		{
			// This call is required by the Windows.Forms Component Designer.
			InitializeComponent();
		}



		/// <summary>
		/// Adding itself to the container means the container disposes this component.
		/// </summary>
		public LocationDateControlComponent(System.ComponentModel.IContainer container)
		{
			// Required for Windows.Forms Class Composition Designer support
			container.Add(this);
			InitializeComponent();
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region IListSource Members

		/// <summary>
		/// Always returns the same collection instance, so bindings stay attached across loads and
		/// clears.
		/// </summary>
		public IList GetList()
		{
			return LocatiocContactInformation;
		}

		/// <summary>
		/// Gets a value indicating whether the collection is a collection of <see cref="T:System.Collections.IList"></see> objects.
		/// </summary>
		/// <returns>true if the collection is a collection of <see cref="T:System.Collections.IList"></see> objects; otherwise, false. </returns>
		public bool ContainsListCollection
		{
			// False tells binding to use the list from GetList as the rows themselves, not as a
			// list of lists.
			get
			{
				return false;
			}
		}

		#endregion

		public void LoadLocationContactInformationFor(int ID)
		{
			// Cleared first so rows from a previously loaded location do not stay mixed in.
			LocatiocContactInformation.Clear();
			
			ServiceMessage message = new ServiceMessage();

			// Query by example: only this location's records with Active set are returned.
			LocationContactInformationItem queryContactInfo=new LocationContactInformationItem();
			queryContactInfo.LocationID=ID;
			queryContactInfo.Active=true; 
			// The query name must match the GetValue key below, or the result cannot be read back.
			message.AddQuery("LocationContactInformation", queryContactInfo);
			BusinessBase.FLCollection locationContactInformationCollection=(BusinessBase.FLCollection )TransportFacade.GetItems(message).GetValue("LocationContactInformation");
			LocatiocContactInformation.Merge(locationContactInformationCollection);
		}


		public void Clear()
		{
			LocatiocContactInformation.Clear();
		}

		public void DeleteLocationContactInformation(LocationContactInformationItem[] contactInformationItem )
		{
			ServiceMessage sm=new ServiceMessage();
			BusinessBase.FLCollection locationCollection=new FLCollection( typeof(LocationContactInformationItem));
			locationCollection.AddRange(contactInformationItem);
			sm.AddQuery("LocationInformation",locationCollection);
			try
			{			
				TransportFacade.Save(sm);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, ResManager.GetString(ResourceMessage.DefaultMessageCaption));
				return;
			}
			// These rows are removed locally only after the save call returns.
			foreach(LocationContactInformationItem d in contactInformationItem)
			{
				LocatiocContactInformation.DeleteItem(d);
			}
			this.LocatiocContactInformation.ClearDeletetEnities();

		}
       
		public void AddLocationContactInformationItem(LocationContactInformationItem contactInformationItem)
		{
			LocatiocContactInformation.Add(contactInformationItem);
		}

		/// <summary>
		/// Adds the item only if this exact instance is not already in the list. A different
		/// instance with equal values is still added.
		/// </summary>
		public void AddEmptyLineInContactInformation(LocationContactInformationItem contactInformationItem)
		{        
			//if exists the same entity - no need to add one
			foreach(LocationContactInformationItem elem in LocatiocContactInformation)
			{
			    // Compares references, not values.
			    if(ReferenceEquals(elem, contactInformationItem))
			    {
			        return ;
			    }
			}
			LocatiocContactInformation.Add(contactInformationItem);
		}

        public void RemoveItem( LocationContactInformationItem item )
        {
            LocatiocContactInformation.RemoveItem(item);
        }
		/// <summary>
		/// Returns the pending changes tracked by the collection. AcceptChanges marks them as
		/// applied.
		/// </summary>
		public FLCollection GetChanges()
		{
			return LocatiocContactInformation.GetChanges();
		}


		public void AcceptChanges()
		{
			LocatiocContactInformation.AcceptChanges();
		}
        /// <summary>
        /// Only clears the item's Active flag. It leaves the list unchanged and calls no service.
        /// </summary>
        public void DeleteItemTest(LocationContactInformationItem item)
        {
            item.Active = false;
            

        }
	}
}
