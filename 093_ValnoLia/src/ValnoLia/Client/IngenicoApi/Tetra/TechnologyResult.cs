namespace ValnoLia.Client.IngenicoApi.Tetra
{
	/// <summary>
	/// Card technology of a get variable (29.) response, its character 3; a variable id follows
	/// only for these two (the digits 2 and 6 the RBA and ECR readers check).
	/// </summary>
	public enum TechnologyResult
	{
		MagneticStripe = 2,
		Contactless = 6
	}
}
