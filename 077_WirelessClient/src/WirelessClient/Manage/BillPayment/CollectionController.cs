using System;
using System.Collections;
using System.ComponentModel;

namespace WirelessClient.Manage.BillPayment
{
	/// <summary>
	/// Holds the entities a bill payment grid shows: the list (<see cref="Collection"/>) that the
	/// grid and the form's BindingContext bind to. A derived controller names the entity type
	/// through <see cref="GetEntityType"/>, which gives the grid its columns.
	/// </summary>
	public abstract class CollectionController : Component
	{
		private EntityList _collection;
		private Infragistics.Win.UltraWinGrid.UltraGrid _grid;

		/// <summary>
		/// The entities shown; replacing its contents refreshes the bound grid.
		/// </summary>
		public EntityList Collection
		{
			get
			{
				if (_collection == null)
					_collection = new EntityList(GetEntityType());
				return _collection;
			}
		}

		/// <summary>
		/// The grid that shows <see cref="Collection"/>; setting it binds the grid to it.
		/// </summary>
		public Infragistics.Win.UltraWinGrid.UltraGrid Grid
		{
			get { return _grid; }
			set
			{
				_grid = value;
				if (_grid != null)
					_grid.DataSource = Collection;
			}
		}

		/// <summary>
		/// The type of the entities in <see cref="Collection"/>.
		/// </summary>
		protected abstract Type GetEntityType();

		/// <summary>
		/// A bindable list of entities of one type.
		/// </summary>
		public class EntityList : BindingList<object>, ITypedList
		{
			private readonly Type _entityType;

			public EntityList(Type entityType)
			{
				_entityType = entityType;
			}

			/// <summary>
			/// Adds the given entities (an array the bill payment service answered) at the end,
			/// with one reset notice for the bound grid.
			/// </summary>
			public void AddRange(ICollection items)
			{
				if (items == null)
					return;
				RaiseListChangedEvents = false;
				try
				{
					foreach (object item in items)
						Add(item);
				}
				finally
				{
					RaiseListChangedEvents = true;
				}
				ResetBindings();
			}

			PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
			{
				return TypeDescriptor.GetProperties(_entityType);
			}

			string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
			{
				return _entityType.Name;
			}
		}
	}
}
