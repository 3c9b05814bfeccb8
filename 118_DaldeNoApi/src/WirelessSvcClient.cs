/*
 * Wraps a shared WCF client for a service contract and adds per-request session headers, fault
 * decoding and result caching. Each WirelessSvcClient builds a channel factory once per cache key,
 * sets transport security for https, installs the error and header behaviors and
 * KnownTypesSerializerBehavior, then stores the WcfClient in the static Cache. Operation results
 * can be cached in that same dictionary under caller keys. Any failed call clears the whole Cache,
 * dropping both cached results and cached clients, so the next construction builds a fresh
 * factory.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;
using RALDATIA.Wcf;
using MessageHeader = System.ServiceModel.Channels.MessageHeader;

namespace DaldeNo.Api
{
	/// <summary>
	/// Process-wide dictionary guarded by one lock. Get throws KeyNotFoundException for a missing
	/// key and InvalidCastException when the stored value is not a T.
	/// </summary>
	public static class Cache
	{
		private static readonly object SyncObj = new object();
		private static readonly Dictionary<string,object> ResCache = new Dictionary<string, object>();

		public static void Put(string key, object value)
		{
			lock (SyncObj) ResCache[key] = value;
		}

		public static T Get<T>(string key)
		{
			lock (SyncObj) return (T)ResCache[key];
		}

		public static bool Contains(string key)
		{
			lock (SyncObj) return ResCache.ContainsKey(key);
		}

		public static void Clear()
		{
			lock (SyncObj) ResCache.Clear();
		}
	}

	/// <summary>
	/// Registers ClientErrorMessageInspector so that a fault reply surfaces as the exception
	/// carried in its detail.
	/// </summary>
	public class ClientErrorHandlerBehavior : IEndpointBehavior
	{
		public void ApplyClientBehavior(ServiceEndpoint serviceEndpoint, ClientRuntime clientRuntime)
		{
			clientRuntime.MessageInspectors.Add(new ClientErrorMessageInspector());
			// Mono reads a fault before the inspectors run: the detail then comes as a FaultException<XmlElement> (ServiceOperation reads it).
			foreach (var operation in clientRuntime.Operations) operation.FaultContractInfos.Add(new FaultContractInfo("*", typeof(XmlElement)));
		}

		public void AddBindingParameters(ServiceEndpoint serviceEndpoint, BindingParameterCollection bindingParameters)
		{
		}

		public void ApplyDispatchBehavior(ServiceEndpoint serviceEndpoint, EndpointDispatcher endpointDispatcher)
		{
		}

		public void Validate(ServiceEndpoint serviceEndpoint)
		{
		}
	}

	public class ClientErrorMessageInspector : IClientMessageInspector
	{
		/// <summary>
		/// Only fault replies are handled; normal replies pass through untouched.
		/// </summary>
		public void AfterReceiveReply(ref Message reply, object correlationState)
		{
			if (!reply.IsFault) return;
			// The fault is read from a buffered copy. If no exception can be recovered from its
			// detail, a generic exception is thrown instead.
			var e = ReadFaultDetail(reply.CreateBufferedCopy(int.MaxValue).CreateMessage());
			if (e != null) throw (Exception)e;
			throw new Exception("WCF fault cannot be deserialized.");
		}

		public object BeforeSendRequest(ref Message request, IClientChannel channel)
		{
			return null;
		}

		/// <summary>
		/// Returns the deserialized detail when it is an Exception; otherwise, or when
		/// deserialization throws, returns the fault itself, so the result is never null.
		/// </summary>
		internal static Exception ReadFaultDetail(FaultException<XmlElement> fault)
		{
			try { return new System.Runtime.Serialization.NetDataContractSerializer().ReadObject(new XmlNodeReader(fault.Detail)) as Exception ?? fault; } catch (Exception) { return fault; }
		}

		/// <summary>
		/// Walks the body until the first element whose local name is "detail", compared
		/// case-insensitively, then deserializes the node after it. Returns null if there is no
		/// such element, no following node, or deserialization fails.
		/// </summary>
		private static object ReadFaultDetail(Message reply)
		{
			using (var r = reply.GetReaderAtBodyContents())
			{
				while (r.Read())
				{
					if (r.NodeType == XmlNodeType.Element && string.Compare(r.LocalName, "detail", true, CultureInfo.InvariantCulture) == 0) break;
				}
				// Reached either on a break at the detail element or when the reader ran out of
				// nodes, so the name is checked again.
				if (r.NodeType != XmlNodeType.Element || string.Compare(r.LocalName, "detail", true, CultureInfo.InvariantCulture) != 0) return null;
				if (r.Read() == false) return null;
				var s = new System.Runtime.Serialization.NetDataContractSerializer();
				try { return s.ReadObject(r); } catch (Exception) { return null; }
			}
		}
	}

	/// <summary>
	/// Carries the session id, language and culture into a ClientSecurityMessageInspector for every
	/// request on the endpoint.
	/// </summary>
	public class ClientSecurityBehavior : IEndpointBehavior
	{
		private readonly string _sessionID;
		private readonly string _lang;
		private readonly string _cultureInfo;

		public ClientSecurityBehavior(string sessionID, string lang, string ci)
		{
			_sessionID = sessionID;
			_lang = lang;
			_cultureInfo = ci;
		}

		public void ApplyClientBehavior(ServiceEndpoint serviceEndpoint, ClientRuntime clientRuntime)
		{
			clientRuntime.MessageInspectors.Add(new ClientSecurityMessageInspector(_sessionID, _lang, _cultureInfo));
		}

		public void AddBindingParameters(ServiceEndpoint serviceEndpoint, BindingParameterCollection bindingParameters)
		{
		}

		public void ApplyDispatchBehavior(ServiceEndpoint serviceEndpoint, EndpointDispatcher endpointDispatcher)
		{
		}

		public void Validate(ServiceEndpoint serviceEndpoint)
		{
		}
	}

	internal class ClientSecurityMessageInspector : IClientMessageInspector
	{
		private readonly string _sessionID;
		private readonly string _lang;
		private readonly string _cultureInfo;
		public ClientSecurityMessageInspector(string sessionID, string lang, string ci)
		{
			_sessionID = sessionID;
			_lang = lang;
			_cultureInfo = ci;
		}

		public void AfterReceiveReply(ref Message reply, object correlationState)
		{
		}

		public object BeforeSendRequest(ref Message request, IClientChannel channel)
		{
			// Each outgoing request gets three headers with an empty namespace: SessionID,
			// CurrentLanguage and CurrentCultureInfo.
			var myHeader = MessageHeader.CreateHeader("SessionID", string.Empty, _sessionID);
			request.Headers.Add(myHeader);

			var myHeaderLanguage = MessageHeader.CreateHeader("CurrentLanguage", string.Empty, _lang);
			request.Headers.Add(myHeaderLanguage);

			var myHeaderCultureInfo = MessageHeader.CreateHeader("CurrentCultureInfo", string.Empty, _cultureInfo);
			request.Headers.Add(myHeaderCultureInfo);

			return null;
		}
	}

	/// <summary>
	/// Clients built with the same key share one WcfClient; the callbacks belong to each wrapper
	/// instance.
	/// </summary>
	public sealed class WirelessSvcClient<TContract> where TContract : class
	{
		private readonly Action<Exception> onOperationError;
		private readonly Action beforeOperation;
		private readonly Action afterOperation;
		private readonly WcfClient<TContract> clientSvc;

		public WirelessSvcClient(Uri url)
		{
			// The key is the URL text followed by the contract type name, so one client is kept
			// per address and contract.
			var cacheKey = url + typeof(TContract).ToString();
			// These ServicePointManager settings are process-wide and are set again on every
			// construction.
			ServicePointManager.Expect100Continue = true;
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			if (!Cache.Contains(cacheKey))
			{
				var chanFactory = WcfClient<TContract>.CreateFactory(null);
				var wsh = chanFactory.Endpoint.Binding as WSHttpBinding;
				if (wsh != null)
				{
					if (url.Scheme.Equals("https", StringComparison.OrdinalIgnoreCase))
					{
						wsh.Security.Mode = SecurityMode.Transport;
						wsh.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
					}
				}
				else
				{
					url = new Uri(new Uri(url.Scheme + "://" + url.Authority), chanFactory.Endpoint.Address.Uri.AbsolutePath);
				}

				chanFactory.Endpoint.Behaviors.Add(new ClientErrorHandlerBehavior());
				foreach (var operation in chanFactory.Endpoint.Contract.Operations) KnownTypesSerializerBehavior.Apply(operation);
				clientSvc = new WcfClient<TContract>(chanFactory, url);
				Cache.Put(cacheKey, clientSvc);
			}
			else
			{
				// If another thread clears the Cache between Contains and Get, the key is gone, so
				// a new wrapper is built and its freshly cached client is taken.
				try { clientSvc = Cache.Get<WcfClient<TContract>>(cacheKey); } catch (KeyNotFoundException) { clientSvc = new WirelessSvcClient<TContract>(url).clientSvc; }
			}
		}

		public WirelessSvcClient(Uri url, Guid sessionId, string lang, string ci, Action<Exception> onOperationError, Action beforeOperation, Action afterOperation)
		{
			// Session id, language and culture are part of the key, so each session gets its own
			// factory with its own header values.
			var cacheKey = url + sessionId.ToString() + lang + ci + typeof(TContract);

			ServicePointManager.Expect100Continue = true;
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

			if (!Cache.Contains(cacheKey))
			{
				var chanFactory = WcfClient<TContract>.CreateFactory(null);
				var wsh = chanFactory.Endpoint.Binding as WSHttpBinding;
				if (wsh != null)
				{
					if (url.Scheme.Equals("https", StringComparison.OrdinalIgnoreCase))
					{
						wsh.Security.Mode = SecurityMode.Transport;
						wsh.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
					}
				}
				else
				{
					// The "/WirelessFacade.svc" part of the URL is swapped for the endpoint path;
					// a URL without that text is kept unchanged.
					url = new Uri(url.ToString().Replace("/WirelessFacade.svc", chanFactory.Endpoint.Address.Uri.AbsolutePath));
				}

				// The header behavior is added before the error behavior, so its inspector comes
				// first in the client runtime's list.
				chanFactory.Endpoint.Behaviors.Add(new ClientSecurityBehavior(sessionId.ToString(), lang, ci));
				chanFactory.Endpoint.Behaviors.Add(new ClientErrorHandlerBehavior());
				foreach (var operation in chanFactory.Endpoint.Contract.Operations) KnownTypesSerializerBehavior.Apply(operation);
				clientSvc = new WcfClient<TContract>(chanFactory, url);
				Cache.Put(cacheKey, clientSvc);
			}
			else
			{
				// This fallback builds with null callbacks, but the callbacks passed to this
				// constructor are still assigned below.
				try { clientSvc = Cache.Get<WcfClient<TContract>>(cacheKey); } catch (KeyNotFoundException) { clientSvc = new WirelessSvcClient<TContract>(url, sessionId, lang, ci, null, null, null).clientSvc; }
			}

			this.onOperationError = onOperationError;
			this.beforeOperation = beforeOperation;
			this.afterOperation = afterOperation;
		}

		/// <summary>
		/// Order: beforeOperation, the call or a cached result, then afterOperation in finally,
		/// even when a cached value is returned. On failure, onOperationError runs before the
		/// exception leaves.
		/// </summary>
		public TResult ServiceOperation<TResult>(Func<TContract, TResult> operation, string cacheResultWithKey = null)
		{
			if (beforeOperation != null) beforeOperation();

			try
			{
				// A null key disables caching. A stored value is returned without calling the
				// service.
				if (cacheResultWithKey != null && Cache.Contains(cacheResultWithKey))
				{
					try { return Cache.Get<TResult>(cacheResultWithKey); } catch (KeyNotFoundException) { }
				}
				var r = clientSvc.ServiceOperation(operation);
				// Stored even when the result is null, so a later call with the same key returns
				// that null.
				if (cacheResultWithKey != null) Cache.Put(cacheResultWithKey, r);
				return r;
			}
			catch (FaultException<XmlElement> fault)
			{
				// A fault whose detail arrived as XML is turned into the serialized exception when
				// possible; that exception is thrown in place of the fault.
				var exc = ClientErrorMessageInspector.ReadFaultDetail(fault);
				// Every failure also drops cached clients, so later wrappers rebuild their
				// factories.
				Cache.Clear();
				if (onOperationError != null) onOperationError(exc);
				throw exc;
			}
			catch (Exception exc)
			{
				Cache.Clear();
				if (onOperationError != null) onOperationError(exc);
				throw;
			}
			finally
			{
				if (afterOperation != null) afterOperation();
			}
		}

		/// <summary>
		/// Same error and callback flow as the generic overload, with no result caching.
		/// </summary>
		public void ServiceOperation(Action<TContract> operation)
		{
			if (beforeOperation != null) beforeOperation();

			try
			{
				clientSvc.ServiceOperation(operation);
			}
			catch (FaultException<XmlElement> fault)
			{
				var exc = ClientErrorMessageInspector.ReadFaultDetail(fault);
				Cache.Clear();
				if (onOperationError != null) onOperationError(exc);
				throw exc;
			}
			catch (Exception exc)
			{
				Cache.Clear();
				if (onOperationError != null) onOperationError(exc);
				throw;
			}
			finally
			{
				if (afterOperation != null) afterOperation();
			}
		}

		public void ClearCache()
		{
			Cache.Clear();
		}
	}

	/// <summary>
	/// The operation's serializer with the contract's known types ([ServiceKnownType]): Mono's
	/// formatter passes them to the serializer of asynchronous operations only. The serializers keep
	/// object references: the entity service's entities refer back to their owners
	/// (FLCollection.Owner, ForeignKey.Parent). The WAS server stand-in applies the same behavior.
	/// </summary>
	public sealed class KnownTypesSerializerBehavior : DataContractSerializerOperationBehavior
	{
		private readonly OperationDescription operation;

		public KnownTypesSerializerBehavior(OperationDescription operation) : base(operation)
		{
			this.operation = operation;
			MaxItemsInObjectGraph = int.MaxValue;
		}

		public override System.Runtime.Serialization.XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
		{
			// The known types are merged with the operation's own, and the true argument is
			// preserveObjectReferences.
			return new System.Runtime.Serialization.DataContractSerializer(type, name, ns, With(knownTypes), MaxItemsInObjectGraph, IgnoreExtensionDataObject, true, DataContractSurrogate);
		}

		public override System.Runtime.Serialization.XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
		{
			return new System.Runtime.Serialization.DataContractSerializer(type, name, ns, With(knownTypes), MaxItemsInObjectGraph, IgnoreExtensionDataObject, true, DataContractSurrogate);
		}

		/// <summary>
		/// Merges the given types with operation.KnownTypes, skipping ones already present; null
		/// counts as empty. For example, [A] plus operation types [A, B] gives [A, B].
		/// </summary>
		private IList<Type> With(IList<Type> knownTypes)
		{
			var types = new List<Type>(knownTypes ?? new Type[0]);
			foreach (var t in operation.KnownTypes) if (!types.Contains(t)) types.Add(t);
			return types;
		}

		/// <summary>
		/// Safe to call repeatedly: an operation that already has this behavior is left alone.
		/// Otherwise the default serializer behavior is removed so that only this one creates the
		/// serializers.
		/// </summary>
		public static void Apply(OperationDescription operation)
		{
			if (operation.Behaviors.Find<KnownTypesSerializerBehavior>() != null) return;
			operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
			operation.Behaviors.Add(new KnownTypesSerializerBehavior(operation));
		}
	}
}
