/*
 * Event data that carries one string, set at construction and read-only afterwards; GroupChannels
 * fills it with the text form of the channel it now reports as active.
 */
using System;

namespace MelreVex.Wireless.Security.Client
{
	public class ActiveChannelChangedEventArgs: EventArgs
	{
		private readonly string _activeChannelUrl;

		public ActiveChannelChangedEventArgs(string activeChannelUrl)
		{
			_activeChannelUrl = activeChannelUrl;
		}

		public string ActiveChannelUrl
		{
			get { return _activeChannelUrl; }
		}
	}
}
