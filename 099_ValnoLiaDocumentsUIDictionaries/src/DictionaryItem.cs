using System.ComponentModel;

namespace ValnoLia.Documents.UI.Dictionaries {
	/// <summary>
	/// Элемент словаря
	/// </summary>
	[Bindable( true )]
	public class DictionaryItem {
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="NewID">ID элемента</param>
		/// <param name="NewVersionID">ID слоя</param>
		/// <param name="NewName">Наименование элемента</param>
		public DictionaryItem( object NewID, object NewVersionID, string NewName ) {
			ID = NewID;
			LastVersionID = NewVersionID;
			Name = NewName;
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="NewID">ID элемента</param>
		/// <param name="NewName">Наименование элемента</param>
		public DictionaryItem( object NewID, string NewName ) {
			ID = NewID;
			// -1 marks an item that has no version layer.
			LastVersionID = -1;
			Name = NewName;
		}

		#region Public Properties
		/// <summary>
		/// ID последнего слоя-патча для данного элемента
		/// </summary>
		private object _version_id;
		[Bindable( true )]
		public object LastVersionID {
			get {
				return this._version_id;
			}
			set {
				this._version_id = value;
			}
		}

		/// <summary>
		/// ID элемента
		/// </summary>
		private object _id;
		[Bindable( true )]
		public object ID {
			get {
				return this._id;
			}
			set {
				this._id = value;
			}
		}

		/// <summary>
		/// Наименование элемента
		/// </summary>
		private string _name = string.Empty;
		[Bindable( true )]
		public string Name {
			get {
				return this._name;
			}
			set {
				this._name = value;
			}
		}
		#endregion
	}
}
