using System;
using System.Diagnostics;

namespace MelreVex.Was.Core.Diagnostics
{
    /// <summary>
    /// Names the performance counter category of a class's measured operations, and its type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class PerformanceCategoryAttribute : Attribute
    {
        private readonly string _categoryName;
        private readonly PerformanceCounterCategoryType _categoryType;

        public PerformanceCategoryAttribute(string categoryName, PerformanceCounterCategoryType categoryType)
        {
            _categoryName = categoryName;
            _categoryType = categoryType;
        }

        public string CategoryName
        {
            get { return _categoryName; }
        }

        public PerformanceCounterCategoryType CategoryType
        {
            get { return _categoryType; }
        }
    }

    /// <summary>
    /// Names the group a class's measured operations are listed under within their category.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class PerformanceGroupNameAttribute : Attribute
    {
        private readonly string _groupName;

        public PerformanceGroupNameAttribute(string groupName)
        {
            _groupName = groupName;
        }

        public string GroupName
        {
            get { return _groupName; }
        }
    }

    /// <summary>
    /// Names a measured operation (a method) as its performance counters show it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, Inherited = false)]
    public sealed class PerformanceProcessAttribute : Attribute
    {
        private readonly string _processName;

        public PerformanceProcessAttribute(string processName)
        {
            _processName = processName;
        }

        public string ProcessName
        {
            get { return _processName; }
        }
    }
}
