using System;

namespace MelreVex.Wireless.UIP
{
    /// <summary>
    /// Filter contract for an object explorer. Filter values are set between BeginSetFilters and
    /// EndSetFilters, and DefaultValueChanged reports changes to DefaultValue.
    /// </summary>
    public interface IObjectExplorerFilter
    {
        /// <summary>
        /// Event on begin to set filters value.
        /// </summary>
        void BeginSetFilters();
        /// <summary>
        /// Event on end to set filters value.
        /// </summary>
        void EndSetFilters();
        /// <summary>
        /// Property that found value to filters. 
        /// </summary>
        object DefaultValue { get;set;}
        /// <summary>
        /// Event on changed DefaultValue property value.
        /// </summary>
        event EventHandler DefaultValueChanged;
   
        bool ToMeetTheConditionsFilter(object value);
        bool IsMeetTheConditionsRequered{get;}
    }
}
