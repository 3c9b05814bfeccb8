using System;

namespace ValnoLia.Documents.BusinessRules
{
    /// <summary>
    /// Marks a string property of a business object with the greatest number of characters it
    /// may hold.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class LengthAttribute : Attribute
    {
        private readonly int length;

        public LengthAttribute(int length)
        {
            this.length = length;
        }

        /// <summary>
        /// The greatest number of characters allowed.
        /// </summary>
        public int Length
        {
            get { return this.length; }
        }

        /// <summary>
        /// True when the value is null or no longer than Length.
        /// </summary>
        public bool IsValid(string value)
        {
            return value == null || value.Length <= this.length;
        }
    }
}
