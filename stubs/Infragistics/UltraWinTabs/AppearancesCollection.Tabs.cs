// Stand-in for the Infragistics WinForms controls (not the original library): the named appearances
// of a control (Infragistics.Win core type; the members the tree's callers use).
using System;
using System.Collections.Generic;

namespace Infragistics.Win
{
    public partial class AppearancesCollection
    {
        private readonly List<Appearance> appearances = new List<Appearance>();

        /// <summary>Adds a new appearance with the key and returns it.</summary>
        public Appearance Add(string key)
        {
            var appearance = new Appearance(key);
            appearances.Add(appearance);
            return appearance;
        }

        public Appearance this[string key]
        {
            get
            {
                foreach (var appearance in appearances)
                {
                    if (string.Equals(appearance.Key, key, StringComparison.OrdinalIgnoreCase))
                        return appearance;
                }
                throw new ArgumentException("No appearance has the key '" + key + "'.", nameof(key));
            }
        }
    }
}
