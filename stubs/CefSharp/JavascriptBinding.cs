// Stand-in for CefSharp (not the original library): the objects a page's scripts may call. The
// repository holds each registered object under its name with its binding options.
using System;
using System.Collections.Generic;
using System.Reflection;
using CefSharp.JavascriptBinding;
using CefSharp.ModelBinding;

namespace CefSharp
{
    public class BindingOptions
    {
        public IBinder Binder { get; set; }
    }

    public interface IJavascriptObjectRepository
    {
        IJavascriptNameConverter NameConverter { get; set; }

        void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null);
    }

    internal class JavascriptObjectRepository : IJavascriptObjectRepository
    {
        private readonly Dictionary<string, RegisteredObject> _objects = new Dictionary<string, RegisteredObject>();

        public IJavascriptNameConverter NameConverter { get; set; }

        /// <summary>A name can be registered once; registering it again throws.</summary>
        public void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            if (objectToBind == null)
            {
                throw new ArgumentNullException(nameof(objectToBind));
            }

            lock (_objects)
            {
                if (_objects.ContainsKey(name))
                {
                    throw new ArgumentException("An object is already registered with the name " + name, nameof(name));
                }

                _objects.Add(name, new RegisteredObject(objectToBind, isAsync, options));
            }
        }

        private class RegisteredObject
        {
            public RegisteredObject(object value, bool isAsync, BindingOptions options)
            {
                Value = value;
                IsAsync = isAsync;
                Options = options;
            }

            public object Value { get; }

            public bool IsAsync { get; }

            public BindingOptions Options { get; }
        }
    }
}

namespace CefSharp.JavascriptBinding
{
    public interface IJavascriptNameConverter
    {
        string ConvertToJavascript(MemberInfo memberInfo);

        string ConvertReturnedObjectPropertyAndFieldToNameJavascript(MemberInfo memberInfo);
    }
}

namespace CefSharp.ModelBinding
{
    public interface IBinder
    {
    }

    public class DefaultBinder : IBinder
    {
        public DefaultBinder(IJavascriptNameConverter javascriptNameConverter = null)
        {
            JavascriptNameConverter = javascriptNameConverter;
        }

        internal IJavascriptNameConverter JavascriptNameConverter { get; }
    }
}
