/*
 * Formula keeps an id, a criteria text and a comma-separated list of map ids. It resolves that
 * list into FieldMap objects taken from its owning template's Maps.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	[DebuggerDisplay("{Id} - {CriteriaText})")]
	[DataContractAttribute(IsReference = true)]
	public class Formula
	{
		[DataMember]
		private Int32 _id = -1;
		[DataMember]
		private string _criteria = string.Empty;
		[DataMember]
		private string _fieldlist = string.Empty;
		private Template _template;
		/// <summary>
		/// Only the three DataMember fields travel through the data-contract serializer; the owner
		/// and the cache do not. After data-contract deserialization, SetOwner has to restore the
		/// template before GetLinkedColumns resolves any numeric id.
		/// </summary>
		private FieldMapCollection _linked;

		public Formula(Template template)
		{
			_template = template;
		}

		internal void SetOwner(Template template)
		{
			_template = template;
		}

		public Int32 Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public string CriteriaText
		{
			get { return _criteria; }
			set
			{
				_criteria = value;
			}
		}

		public string FieldList
		{
			get { return _fieldlist; }
			set { _fieldlist = value; }
		}

		/// <summary>
		/// The result is built once and cached. For example, FieldList "3, x,7" yields the maps
		/// with Id 3 and Id 7, skipping x and any unknown id. An empty list gives an empty result,
		/// and later FieldList edits are not picked up.
		/// </summary>
		public FieldMapCollection GetLinkedColumns()
		{
			if (_linked == null)
			{
				_linked = new FieldMapCollection();
				foreach (string fieldid in _fieldlist.Split(new char[] { ',' }))
				{
					int myid = -1;
					if (int.TryParse(fieldid, out myid))
					{
						FieldMap map = _template.Maps.GetMapById(myid);
						if (map != null)
							_linked.Add(map);
					}
					
				}
			}
			return _linked;
		}
	}
}
