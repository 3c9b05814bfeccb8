namespace ValnoLia.Client.IngenicoApi.Tetra
{
	/// <summary>
	/// Character positions of the fields of a terminal message.
	/// </summary>
	public enum ECRMessageFields
	{
		/// <summary>
		/// Start of the six-digit variable id of a get variable (29.) response.
		/// </summary>
		VariableId = 5
	}
}
