using System;

namespace cfg.core
{
    [Flags]
    public enum ScopeType
    {
        Terminal = 1,
        Company = 2,
        Store = 4,
        User = 8       
    }

    public enum PropagatorType
    {
        OnlyWhenSet = 0,
        AllSubLocation = 1,
        AllSubLocationWhereNotExplicitlyDefined = 2,
        OnlyWhenSetWithClearInChild = 3,        
        WasNotChosed =4
    }

    public enum ConfigurationParameterValueSourceType
    {
        Default,
        Current,
        Inherited
    }
}
