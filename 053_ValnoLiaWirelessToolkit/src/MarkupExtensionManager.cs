using System;
using System.Collections.Generic;

namespace ValnoLia.Wireless.Toolkit
{
    /// <summary>
    /// Keeps the ResxExtension instances that gave values to targets, so that the ones whose
    /// targets are gone can be dropped and their resources freed.
    /// </summary>
    public class MarkupExtensionManager
    {
        private readonly object _sync = new object();
        private readonly List<ResxExtension> _extensions = new List<ResxExtension>();
        private readonly int _cleanupInterval;
        private int _registeredSinceCleanup;

        /// <param name="cleanupInterval">Number of registrations after which inactive extensions are
        /// dropped on the next cleanup that is not forced.</param>
        public MarkupExtensionManager(int cleanupInterval)
        {
            _cleanupInterval = cleanupInterval;
        }

        /// <summary>
        /// Keeps an extension that has given a value to a target.
        /// </summary>
        public void RegisterExtension(ResxExtension extension)
        {
            if (extension == null)
                throw new ArgumentNullException("extension");
            lock (_sync)
            {
                if (!_extensions.Contains(extension))
                    _extensions.Add(extension);
                _registeredSinceCleanup++;
            }
            CleanupInactiveExtensions(false);
        }

        /// <summary>
        /// Drops the extensions none of whose targets is alive any more: at once when
        /// <paramref name="force"/> is true, otherwise only once the cleanup interval of
        /// registrations has passed.
        /// </summary>
        public void CleanupInactiveExtensions(bool force)
        {
            lock (_sync)
            {
                if (!force && _registeredSinceCleanup < _cleanupInterval)
                    return;
                _extensions.RemoveAll(e => !e.IsTargetAlive);
                _registeredSinceCleanup = 0;
            }
        }
    }
}
