/*
 * Delegate reporting that the variable with the given id now holds this string value.
 */
using AxENFORMSIGDISPLAYLib;

namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	public delegate void VariableChanged(int variableId, string variableValue);
}
