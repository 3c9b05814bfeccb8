/*
 * Carries current and previous bin, grade code and reason code values for a serial item. Unlike
 * the detail line, its setters only store the value: no change event is raised and no document is
 * marked dirty. Reason codes default to Guid.Empty.
 */
using System;

using ValnoLia.Document.Base;

using ValnoLia.Documents.ORMProcessors;
using ValnoLia.Documents.Data;

namespace ValnoLia.Documents.Processes.StockMaintenance
{
	[Serializable()]
	public class StockMaintenanceSerialItem : SerialItem
	{
		private int _BinID;
		private int _OldBinID;
		private int _GradeCodeID;
		private int _OldGradeCodeID;
		private Guid _ReasonCodeID = Guid.Empty;
		private Guid _OldReasonCodeID = Guid.Empty;

		public int BinID
		{
			get
			{
				return _BinID;
			}
			set
			{
				_BinID = value;
			}
		}

		public int OldBinID
		{
			get
			{
				return _OldBinID;
			}
			set
			{
				_OldBinID = value;
			}
		}

		public int GradeCodeID
		{
			get
			{
				return _GradeCodeID;
			}
			set
			{
				_GradeCodeID = value;
			}
		}

		public int OldGradeCodeID
		{
			get
			{
				return _OldGradeCodeID;
			}
			set
			{
				_OldGradeCodeID = value;
			}
		}

		public Guid ReasonCodeID
		{
			get
			{
				return _ReasonCodeID;
			}
			set
			{
				_ReasonCodeID = value;
			}
		}

		public Guid OldReasonCodeID
		{
			get
			{
				return _OldReasonCodeID;
			}
			set
			{
				_OldReasonCodeID = value;
			}
		}
	}
}
