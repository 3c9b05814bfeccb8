using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Channels;
using System.Xml.Serialization;

namespace RSKiller.Runtime.Remoting.Channels
{
	/// <summary>
	/// 接口IDeceivedObject
	/// </summary>
	public interface IDeceivedObject
	{
		/// <summary>
		/// Takes one remote method description; the caller receives nothing back.
		/// </summary>
		void Fire(RemoteMethodDescription remoteMethodDescription);
	}
}
