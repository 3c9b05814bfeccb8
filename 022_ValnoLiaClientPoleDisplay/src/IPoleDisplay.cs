/*
 * Common operations that callers use on any pole display model.
 */
namespace ValnoLia.Client.PoleDisplay
{
	public interface IPoleDisplay
	{
		void AddMessage(string[] Message);

		void PrintInfo(string[] Lines);

		void ClearTable();

		void Lock();

		void UnLock();
	}
}
