using System;
using System.Runtime.Serialization;

namespace ValnoLia.Common
{
	/// <summary>
	/// Carries a two-dimensional array (such as the values of a spreadsheet range) through a
	/// service call: the data contract serializer does not take multi-dimensional arrays, so the
	/// cells travel as one row-major list together with the bounds of both dimensions.
	/// </summary>
	[Serializable]
	[DataContract]
	public class WcfMultiDimensionArray
	{
		private object[] _values;
		private int _rowLowerBound;
		private int _rowCount;
		private int _columnLowerBound;
		private int _columnCount;

		public WcfMultiDimensionArray()
		{
			_values = new object[0];
		}

		/// <summary>
		/// Copies the cells of the array; the lower bounds are kept, so a 1-based Excel range
		/// comes back 1-based from ToArray.
		/// </summary>
		public WcfMultiDimensionArray(object[,] data)
		{
			if (data == null) throw new ArgumentNullException("data");

			_rowLowerBound = data.GetLowerBound(0);
			_rowCount = data.GetLength(0);
			_columnLowerBound = data.GetLowerBound(1);
			_columnCount = data.GetLength(1);
			_values = new object[_rowCount * _columnCount];

			for (int row = 0; row < _rowCount; row++)
			{
				for (int column = 0; column < _columnCount; column++)
				{
					_values[row * _columnCount + column] = data[_rowLowerBound + row, _columnLowerBound + column];
				}
			}
		}

		[DataMember]
		public object[] Values
		{
			get { return _values; }
			set { _values = value; }
		}

		[DataMember]
		public int RowLowerBound
		{
			get { return _rowLowerBound; }
			set { _rowLowerBound = value; }
		}

		[DataMember]
		public int RowCount
		{
			get { return _rowCount; }
			set { _rowCount = value; }
		}

		[DataMember]
		public int ColumnLowerBound
		{
			get { return _columnLowerBound; }
			set { _columnLowerBound = value; }
		}

		[DataMember]
		public int ColumnCount
		{
			get { return _columnCount; }
			set { _columnCount = value; }
		}

		/// <summary>
		/// Rebuilds the two-dimensional array with the bounds it was made from.
		/// </summary>
		public object[,] ToArray()
		{
			object[,] data = (object[,])Array.CreateInstance(typeof(object),
				new int[] { _rowCount, _columnCount },
				new int[] { _rowLowerBound, _columnLowerBound });

			for (int row = 0; row < _rowCount; row++)
			{
				for (int column = 0; column < _columnCount; column++)
				{
					data[_rowLowerBound + row, _columnLowerBound + column] = _values[row * _columnCount + column];
				}
			}
			return data;
		}
	}
}
