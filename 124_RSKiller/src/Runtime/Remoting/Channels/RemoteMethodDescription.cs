using System;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Xml;

namespace RSKiller.Runtime.Remoting.Channels
{
	/// <summary>
	/// One recorded remote call: the URI it goes to and the method call message that replays it.
	/// In a traffic file each call is one element, as in
	/// &lt;Message uri="..." type="..." method="..."&gt;&lt;Signature&gt;&lt;Param type="..."/&gt;&lt;/Signature&gt;&lt;Args&gt;SOAP text&lt;/Args&gt;&lt;/Message&gt;.
	/// The arguments are kept as SOAP text so that [@@VARIABLE@@] placeholders can be put in them.
	/// </summary>
	public class RemoteMethodDescription
	{
		public const string MessageElementName = "Message";

		private readonly IMethodCallMessage _requestMethodCall;

		public RemoteMethodDescription(IMethodCallMessage requestMethodCall)
		{
			if(requestMethodCall == null)
				throw new ArgumentNullException("requestMethodCall");
			_requestMethodCall = requestMethodCall;
		}

		/// <summary>
		/// The URI the call goes to; setting it redirects the call message itself.
		/// </summary>
		public string URI
		{
			get
			{
				return _requestMethodCall.Uri;
			}
			set
			{
				_requestMethodCall.Properties["__Uri"] = value;
			}
		}

		/// <summary>
		/// The call message, ready to be sent through a message sink.
		/// </summary>
		public IMethodCallMessage RequestMethodCall
		{
			get
			{
				return _requestMethodCall;
			}
		}

		/// <summary>
		/// Parses one recorded call element (see the class comment) into a description.
		/// </summary>
		public static RemoteMethodDescription Create(string messageXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(messageXml);
			XmlElement element = doc.DocumentElement;

			XmlNodeList paramNodes = element.SelectNodes("Signature/Param");
			Type[] signature = new Type[paramNodes.Count];
			for(int i = 0; i < paramNodes.Count; i++)
				signature[i] = Type.GetType(((XmlElement)paramNodes[i]).GetAttribute("type"), true);

			object[] args = new object[0];
			XmlNode argsNode = element.SelectSingleNode("Args");
			if(argsNode != null && argsNode.InnerText.Length > 0)
			{
				using(MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(argsNode.InnerText)))
				{
					args = (object[])new SoapFormatter().Deserialize(stream);
				}
			}

			Header[] headers = new Header[]
			{
				new Header("__Uri", element.GetAttribute("uri")),
				new Header("__TypeName", element.GetAttribute("type")),
				new Header("__MethodName", element.GetAttribute("method")),
				new Header("__MethodSignature", signature),
				new Header("__Args", args)
			};
			return new RemoteMethodDescription(new MethodCall(headers));
		}

		/// <summary>
		/// Writes the call as one element of a traffic file, the form Create reads back.
		/// </summary>
		public string ToXml()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement element = doc.CreateElement(MessageElementName);
			element.SetAttribute("uri", _requestMethodCall.Uri);
			element.SetAttribute("type", _requestMethodCall.TypeName);
			element.SetAttribute("method", _requestMethodCall.MethodName);

			XmlElement signatureElement = doc.CreateElement("Signature");
			Type[] signature = _requestMethodCall.MethodSignature as Type[];
			if(signature != null)
			{
				foreach(Type type in signature)
				{
					XmlElement paramElement = doc.CreateElement("Param");
					paramElement.SetAttribute("type", type.AssemblyQualifiedName);
					signatureElement.AppendChild(paramElement);
				}
			}
			element.AppendChild(signatureElement);

			XmlElement argsElement = doc.CreateElement("Args");
			using(MemoryStream stream = new MemoryStream())
			{
				new SoapFormatter().Serialize(stream, _requestMethodCall.Args ?? new object[0]);
				argsElement.InnerText = Encoding.UTF8.GetString(stream.ToArray());
			}
			element.AppendChild(argsElement);
			return element.OuterXml;
		}
	}
}
