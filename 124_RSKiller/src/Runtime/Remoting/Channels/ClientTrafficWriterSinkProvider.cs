using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Xml;

namespace RSKiller.Runtime.Remoting.Channels
{
	/// <summary>
	/// Client sink provider that records every outgoing call into a traffic file (the "file"
	/// property), the file TrafficReader replays.
	/// </summary>
	public class ClientTrafficWriterSinkProvider : IClientChannelSinkProvider
	{
		private const string DefaultFileName = "traffic.rstrc";

		private readonly string _fileName;
		private IClientChannelSinkProvider _next;

		public ClientTrafficWriterSinkProvider(IDictionary properties, ICollection providerData)
		{
			_fileName = DefaultFileName;
			if(properties != null && properties["file"] != null)
				_fileName = properties["file"].ToString();
		}

		public IClientChannelSinkProvider Next
		{
			get
			{
				return _next;
			}
			set
			{
				_next = value;
			}
		}

		public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
		{
			IClientChannelSink nextSink = null;
			if(_next != null)
				nextSink = _next.CreateSink(channel, url, remoteChannelData);
			return new ClientTrafficWriterSink(nextSink, _fileName);
		}
	}

	/// <summary>
	/// Writes each call message to the traffic file and passes the call on unchanged.
	/// </summary>
	public class ClientTrafficWriterSink : BaseChannelSinkWithProperties, IClientChannelSink
	{
		private static readonly object SyncWriteFile = new object();

		private readonly IClientChannelSink _nextSink;
		private readonly string _fileName;

		public ClientTrafficWriterSink(IClientChannelSink nextSink, string fileName)
		{
			_nextSink = nextSink;
			_fileName = fileName;
		}

		public IClientChannelSink NextChannelSink
		{
			get
			{
				return _nextSink;
			}
		}

		public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream,
			out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			WriteTraffic(msg);
			_nextSink.ProcessMessage(msg, requestHeaders, requestStream, out responseHeaders, out responseStream);
		}

		public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
		{
			WriteTraffic(msg);
			_nextSink.AsyncProcessRequest(sinkStack, msg, headers, stream);
		}

		public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
		{
			sinkStack.AsyncProcessResponse(headers, stream);
		}

		public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
		{
			return _nextSink.GetRequestStream(msg, headers);
		}

		/// <summary>
		/// Appends the call under the Messages element of the file, creating the file
		/// (&lt;Traffic&gt;&lt;Variables/&gt;&lt;Messages/&gt;&lt;/Traffic&gt;) when missing. A call that
		/// can't be recorded is traced and still sent.
		/// </summary>
		private void WriteTraffic(IMessage msg)
		{
			IMethodCallMessage methodCall = msg as IMethodCallMessage;
			if(methodCall == null)
				return;
			try
			{
				string messageXml = new RemoteMethodDescription(methodCall).ToXml();
				lock(SyncWriteFile)
				{
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					if(File.Exists(_fileName))
						doc.Load(_fileName);
					else
						doc.LoadXml("<Traffic><Variables/><Messages/></Traffic>");
					XmlNode messages = doc.DocumentElement.SelectSingleNode("Messages");
					if(messages == null)
						messages = doc.DocumentElement.AppendChild(doc.CreateElement("Messages"));
					XmlDocumentFragment fragment = doc.CreateDocumentFragment();
					fragment.InnerXml = messageXml;
					messages.AppendChild(fragment);
					doc.Save(_fileName);
				}
			}
			catch(Exception error)
			{
				Trace.Write(error);
			}
		}
	}
}
