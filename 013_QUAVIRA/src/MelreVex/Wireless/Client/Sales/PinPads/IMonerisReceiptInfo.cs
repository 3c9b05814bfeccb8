namespace MelreVex.Wireless.Client.Sales.PinPads
{
	/// <summary>
	/// The EMV fields of the last card receipt of a Moneris terminal that the sale receipt's
	/// payment line keeps (application label and id, TVR/ARQC, CVM, TC/ACC, card plan).
	/// </summary>
	public interface IMonerisReceiptInfo
	{
		string AppLabel { get; }
		string Aid { get; }
		string TvrARQC { get; }
		string CvmIndicator { get; }
		string ARQC { get; }
		string TvrTCACC { get; }
		string TCACC { get; }
		string AppPreferredName { get; }
		string CardPlan { get; }
	}
}
