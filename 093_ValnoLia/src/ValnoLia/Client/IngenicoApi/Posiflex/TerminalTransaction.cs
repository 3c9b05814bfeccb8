namespace ValnoLia.Client.IngenicoApi.Posiflex
{
	/// <summary>
	/// One transaction as the terminal reports it: its reference number, authorization code,
	/// amount (negative for a return) and the ECR reference the register gave it.
	/// </summary>
	public class TerminalTransaction
	{
		public string TransactionId { get; set; }
		public string AuthCode { get; set; }
		public decimal Amount { get; set; }
		public string TransactionGuidId { get; set; }
	}
}
