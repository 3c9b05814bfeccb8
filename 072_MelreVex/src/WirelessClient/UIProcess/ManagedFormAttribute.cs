/*
 * Data-free marker attribute; with no AttributeUsage it can be placed on any target.
 */
using System;

namespace WirelessClient.UIProcess
{
    public class ManagedFormAttribute : Attribute
    {
        public ManagedFormAttribute()
        {
        }
    }
}
