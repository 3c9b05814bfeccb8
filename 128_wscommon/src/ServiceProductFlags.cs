using System;

namespace wscommon
{
    [Flags]
    public enum ServiceProductFlags
    {
        None = 0
    }
}
