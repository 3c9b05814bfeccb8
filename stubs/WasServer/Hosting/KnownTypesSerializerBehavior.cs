// Part of the WAS server stand-in (stubs/WasServer): the contracts' known types for the
// operations' serializers. Mono's message formatter gives an operation's serializer the
// operation's known types (the contract's [ServiceKnownType]s: the typed DataSets of
// IServiceFacade.DoProcess, IServerConfigurationManager's TransportDataSet, ...) only for
// asynchronous operations; this behavior, in place of the operation's
// DataContractSerializerOperationBehavior, adds them for every serializer it makes. The entity
// service's entities refer back to their owners (FLCollection.Owner, ForeignKey.Parent): its
// serializers keep object references, as the client's do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.Xml;

namespace WasServer.Hosting
{
    public sealed class KnownTypesSerializerBehavior : DataContractSerializerOperationBehavior
    {
        readonly OperationDescription operation;

        public KnownTypesSerializerBehavior(OperationDescription operation) : base(operation)
        {
            this.operation = operation;
            MaxItemsInObjectGraph = int.MaxValue;
        }

        public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
        {
            if (operation.DeclaringContract.Name == "IBusiniessEntityService")
                return new DataContractSerializer(type, name, ns, With(knownTypes), MaxItemsInObjectGraph, IgnoreExtensionDataObject, true, DataContractSurrogate);
            return base.CreateSerializer(type, name, ns, With(knownTypes));
        }

        public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
        {
            if (operation.DeclaringContract.Name == "IBusiniessEntityService")
                return new DataContractSerializer(type, name, ns, With(knownTypes), MaxItemsInObjectGraph, IgnoreExtensionDataObject, true, DataContractSurrogate);
            return base.CreateSerializer(type, name, ns, With(knownTypes));
        }

        IList<Type> With(IList<Type> knownTypes)
        {
            return (knownTypes ?? new Type[0]).Concat(operation.KnownTypes).Distinct().ToList();
        }

        /// <summary>Puts the behavior in place of the operation's DataContractSerializerOperationBehavior.</summary>
        public static void Apply(OperationDescription operation)
        {
            if (operation.Behaviors.Find<KnownTypesSerializerBehavior>() != null) return;
            operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
            operation.Behaviors.Add(new KnownTypesSerializerBehavior(operation));
        }
    }
}
