using System;
using System.Collections.Concurrent;
using Xunit;

namespace Gadgeteer.Interfaces.Tests
{
    /// <summary>
    /// Events come on other threads: the tests wait for each with a timeout.
    /// </summary>
    static class Raised
    {
        public static T Next<T>(BlockingCollection<T> raised)
        {
            T item;
            Assert.True(raised.TryTake(out item, TimeSpan.FromSeconds(10)), "nothing was raised");
            return item;
        }
    }
}
