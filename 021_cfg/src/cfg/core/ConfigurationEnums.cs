using System;

namespace cfg.core
{
    [Flags]
    public enum ScopeType
    {
        NONE = 0,
        Terminal = 1,
        Company = 2,
        Store = 4,
        User = 8,
        // The global company root (identity 0): it holds the company's own (Company) parameters.
        Department = Company,
        // Names the parameter classes use for the scopes above: a machine, an area or a location
        // is the selected location. A user group's classes (Connection, Additional, POSEquipmets,
        // ReceiptPrinter) are this terminal's own, kept in its file.
        Machine = Company,
        Area = Company,
        Location = Company,
        UserGroup = Terminal
    }

    public enum PropagatorType
    {
        OnlyWhenSet = 0,
        AllSubLocation = 1,
        AllSubLocationWhereNotExplicitlyDefined = 2,
        OnlyWhenSetWithClearInChild = 3,        
        WasNotChosed =4,
        None = 5,
        Default = 6,
        Standard = 7,
        InterfaceData = 8,
        Store = 9,
        Stores = 10,
        Location = 11,
        ChildLocations = 12,
        LocationAndChildLocations = 13,
        SpecificContext = 14,
        SelectedLevel = 15,
        ToBelow = 16,
        Paste = 17,
        All = 18,
        File = 19,
        Deployment = 20,
        Ecommerce = 21,
        QBIntegration = 22,
        SyncNET = 23,
        SyncPocket = 24
    }

    public enum ConfigurationParameterValueSourceType
    {
        Default,
        Current,
        Inherited
    }
}
