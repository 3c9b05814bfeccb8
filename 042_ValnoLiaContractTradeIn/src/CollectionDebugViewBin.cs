/*
 * Gives the debugger a flat view of a collection of Bin items, copying them into an array each
 * time Items is read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ValnoLia.Documents.Client.Management;

namespace ValnoLia.Contract.TradeIn;

internal sealed class CollectionDebugViewBin
{
    private ICollection<Bin> collection;
    /// <summary>
    /// RootHidden makes the debugger list the array's elements directly instead of showing an Items
    /// node.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
    public Bin[] Items
    {
        get
        {
            Bin[] array = new Bin[collection.Count];
            collection.CopyTo(array, 0);
            return array;
        }
    }

    public CollectionDebugViewBin(ICollection<Bin> collection)
    {
        if (collection == null)
        {
            throw new ArgumentNullException("collection");
        }
        this.collection = collection;
    }
}
