/*
 * Search page contract: Initialize and SetFilters take non-generic IDictionary values, the type
 * ISearchFilters.GetValueFilters returns; Selected raises ObjectSelectedEventArgs, and
 * SelectedItem exposes the current item.
 */
using System.Collections;
using System.Collections.Generic;

namespace MelreVex.Wireless.Client
{
    public delegate void ObjectSelectedEventHandler(object sender, ObjectSelectedEventArgs e);

    public interface ISearchPage
    {
        event ObjectSelectedEventHandler Selected;
        

        void SetFilters(IDictionary filters);
        object SelectedItem { get; }
        bool AllowSelectNotActive { get; set; }
        void Initialize(IDictionary initializeParam);

    }
}
