/*
 * Reconciliation gathers the output of one process: matched rows, dealer-side and carrier-side
 * unmatched rows, statistics lines and a report text. It also keeps a byte array beside each row
 * list, and Merge folds another result into this one.
 */
using System;
using System.Diagnostics;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	[DebuggerDisplay("Process: {ProcessId}")]
	public class Reconciliation
	{
		private int _processid = -1;
		/// <summary>
		/// The four lists are created here and exposed without setters. Callers fill them in place,
		/// and they are not null on a new instance.
		/// </summary>
		private MatchedCollection _matched = new MatchedCollection();
		private byte[] _zipMatched;
		private DealerUnmatchedCollection _unmatcheddealer = new DealerUnmatchedCollection();
		private byte[] _zipUnmatchedDealer;
		private CarrierUnmatchedCollection _unmatchedcarrier = new CarrierUnmatchedCollection();
		private byte[] _zipUnmatchedCarrier;
		private StatisticsCollection _statistics = new StatisticsCollection();
		private string _statisticsreport = string.Empty;
		
		public int ProcessId
		{
			get { return _processid; }
			set { _processid = value; }
		}

		public MatchedCollection Matched
		{
			get { return _matched; }
		}
		public byte[] ZipMatched
		{
			get { return _zipMatched; }
			set { _zipMatched = value; }
		}

		public DealerUnmatchedCollection UnmatchedDealer
		{
			get { return _unmatcheddealer; }
		}
		public byte[] ZipUnmatchedDealer
		{
			get { return _zipUnmatchedDealer; }
			set { _zipUnmatchedDealer = value; }
		}

		public CarrierUnmatchedCollection UnmatchedCarrier
		{
			get { return _unmatchedcarrier; }
		}
		public byte[] ZipUnmatchedCarrier
		{
			get { return _zipUnmatchedCarrier; }
			set { _zipUnmatchedCarrier = value; }
		}

		public StatisticsCollection Statistics
		{
			get { return _statistics; }
		}

		public string StatisticsReport
		{
			get { return _statisticsreport; }
			set { _statisticsreport = value; }
		}

		/// <summary>
		/// Appends the other result's rows, sharing the same line objects. It then replaces the
		/// statistics and report instead of adding to them, and leaves ProcessId and the byte
		/// arrays untouched. Passing null throws ArgumentNullException.
		/// </summary>
		public void Merge(Reconciliation reconciliation)
		{
			if(reconciliation == null)
				throw new ArgumentNullException();

			foreach(MatchedLine line in reconciliation.Matched)
				this.Matched.Add(line);

			foreach(DealerUnmatchedLine line in reconciliation.UnmatchedDealer)
				this.UnmatchedDealer.Add(line);

			foreach(CarrierUnmatchedLine line in reconciliation.UnmatchedCarrier)
				this.UnmatchedCarrier.Add(line);

			// Statistics are cleared first: if each result holds two statistics lines, this one
			// ends with only the other's two.
			this.Statistics.Clear();

			foreach(StatisticsLine line in reconciliation.Statistics)
				this.Statistics.Add(line);

			this.StatisticsReport = reconciliation.StatisticsReport;
		}
	}
}
