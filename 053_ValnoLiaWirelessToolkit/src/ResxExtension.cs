using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Windows.Markup;

namespace ValnoLia.Wireless.Toolkit
{
    /// <summary>
    /// Markup extension that gives a target the string of <see cref="Key"/> from the .resx
    /// named <see cref="ResxName"/> (for the current UI culture), or <see cref="DefaultValue"/>
    /// when the resource has no such string. Each extension that gave a value is kept by
    /// <see cref="MarkupManager"/> while its targets live.
    /// </summary>
    [MarkupExtensionReturnType(typeof(object))]
    public class ResxExtension : MarkupExtension
    {
        private static readonly MarkupExtensionManager _markupManager = new MarkupExtensionManager(40);
        private static readonly Dictionary<string, ResourceManager> _resourceManagers = new Dictionary<string, ResourceManager>();

        private readonly List<WeakReference> _targets = new List<WeakReference>();

        /// <summary>
        /// The manager that keeps the extensions in use.
        /// </summary>
        public static MarkupExtensionManager MarkupManager
        {
            get { return _markupManager; }
        }

        /// <summary>
        /// Full name of the .resx (its manifest name without ".resources").
        /// </summary>
        public string ResxName { get; set; }

        public string Key { get; set; }

        public string DefaultValue { get; set; }

        /// <summary>
        /// True while at least one target the extension gave a value to is alive.
        /// </summary>
        public bool IsTargetAlive
        {
            get
            {
                lock (_targets)
                {
                    _targets.RemoveAll(t => !t.IsAlive);
                    return _targets.Count > 0;
                }
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var target = serviceProvider == null ? null : serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            if (target != null && target.TargetObject != null)
            {
                // Inside a template the target is a shared placeholder: the extension itself is
                // returned so that each use of the template gets its own value.
                if (target.TargetObject.GetType().FullName == "System.Windows.SharedDp")
                    return this;
                lock (_targets)
                    _targets.Add(new WeakReference(target.TargetObject));
                _markupManager.RegisterExtension(this);
            }
            return GetValue();
        }

        private object GetValue()
        {
            string value = null;
            if (!string.IsNullOrEmpty(ResxName) && !string.IsNullOrEmpty(Key))
            {
                try
                {
                    value = GetResourceManager(ResxName).GetString(Key, CultureInfo.CurrentUICulture);
                }
                catch (MissingManifestResourceException)
                {
                    value = null;
                }
            }
            return value ?? DefaultValue ?? Key;
        }

        private static ResourceManager GetResourceManager(string resxName)
        {
            lock (_resourceManagers)
            {
                ResourceManager manager;
                if (!_resourceManagers.TryGetValue(resxName, out manager))
                {
                    manager = new ResourceManager(resxName, typeof(ResxExtension).Assembly);
                    _resourceManagers.Add(resxName, manager);
                }
                return manager;
            }
        }
    }
}
