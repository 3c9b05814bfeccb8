/*
 * Supplies the debugger view named by GradeCodeCollection's DebuggerTypeProxy, exposing its grade
 * codes as a freshly copied array.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ValnoLia.Contract.TradeIn;

internal sealed class CollectionDebugViewGrades
{
    private ICollection<GradeCode> collection;
    [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
    public GradeCode[] Items
    {
        get
        {
            // The array is sized from Count at read time, so an empty collection yields an empty
            // array.
            GradeCode[] array = new GradeCode[collection.Count];
            collection.CopyTo(array, 0);
            return array;
        }
    }

    public CollectionDebugViewGrades(ICollection<GradeCode> collection)
    {
        if (collection == null)
        {
            throw new ArgumentNullException("collection");
        }
        this.collection = collection;
    }
}
