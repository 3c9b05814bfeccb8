/*
 * Language codes; no member is 0, so default(LangCodes) names no language.
 */
namespace ValnoLia.Client.IngenicoApi.Uia
{
	public enum LangCodes
	{
		English = 1033,
		Spanish = 2058,
		French = 3084
	}
}
