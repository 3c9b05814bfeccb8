/*
 * Contract for objects that can return a deep copy of themselves, typed as Object.
 */
using System;

namespace Common
{
    public interface IDeepCopy
    {
        Object CreateDeepCopy();
    }
}
