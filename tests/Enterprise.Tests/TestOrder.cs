using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

// The screens the tests open share one main window and one UI thread, as in the program, so the
// tests run one at a time, and class after class in the order of their names, so that a run can
// be repeated as it ran.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Enterprise.Tests.TestOrder", "Enterprise.Tests")]

namespace Enterprise.Tests
{
    public class TestOrder : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }
}
