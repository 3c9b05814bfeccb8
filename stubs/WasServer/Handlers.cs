// Part of the WAS server stand-in (stubs/WasServer): the marks by which the host finds the
// handlers of its generic channels. A static method marked with one of them answers that id or
// name; the host collects them from this assembly at start.
using System;

namespace WasServer
{
    /// <summary>IServiceFacade.DoProcess: answers the LowRequestMessage whose ServiceIdentifier is Id
    /// (method form: <c>static LowResponseMessage X(LowRequestMessage request)</c>).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class DoProcessAttribute : Attribute
    {
        public DoProcessAttribute(string id) { Id = id; }
        public string Id { get; }
    }

    /// <summary>IBusiniessEntityService.GetItems/Save: answers the entity query of this name
    /// (method form: <c>static ServiceMessage X(ServiceMessage query)</c>).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class EntityQueryAttribute : Attribute
    {
        public EntityQueryAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>IDac.Open: answers the DAC of this name (method form: <c>static object X(object param)</c>).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class DacAttribute : Attribute
    {
        public DacAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}
