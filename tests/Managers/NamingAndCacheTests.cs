/*
 * Checks name generation per format and the emptying of the client cache on a refresh event.
 * Repeated GetName calls with one base return the next unused name. An unknown format falls back
 * to plain numbering, and a removed name becomes free again.
 */
using System;
using System.Linq;
using Elvizo.IXNEDEX.ApplicationShell.Events;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Elvizo.IXNEDEX.Managers.Cache;
using Elvizo.IXNEDEX.Managers.Naming;
using Elvizo.IXNEDEX.Managers.Naming.Format;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Managers
{
    public class NamingAndCacheTests
    {
        [Fact]
        public void CopiesAreNamedInTurnInTheAskedFormat()
        {
            var naming = new NamingManager { NamingFormats = new INamingFormat[] { new CopyNamingFormat(), new AngleNamingFormat() } };
            Func<string, string[]> three = format => Enumerable.Range(0, 3).Select(i => naming.GetName(format, "Job")).ToArray();
            Assert.Equal(new[] { "Job Copy", "Job Copy(2)", "Job Copy(3)" }, three("CopyFormat"));
            Assert.Equal(new[] { "<Job>", "<Job 2>", "<Job 3>" }, three("AngleFormat"));
            Assert.Equal(new[] { "Job", "Job 2", "Job 3" }, three("NoSuchFormat"));

            // Removing the second copy's name makes the next request return it instead of Job
            // Copy(4).
            naming.RemoveExistingName("Job Copy(2)");
            Assert.Equal("Job Copy(2)", naming.GetName("CopyFormat", "Job"));
        }

        [Fact]
        public void RefreshEventEmptiesTheClientCache()
        {
            var mediator = new EventMediator();
            var cache = new InMemoryCache();
            // The refresher receives RefreshEvent through the mediator and empties the cache given
            // to it.
            var refresher = new CacheRefresher(mediator) { Cache = cache };
            cache.Insert("folders", 1);
            cache.Insert("acl", 2);
            Assert.Equal(2, cache.Count);
            Assert.Equal(2, cache.Get("acl"));

            mediator.FireEvent(new RefreshEvent());
            Assert.Equal(0, cache.Count);
            // Keeps refresher reachable until after the event and the count check, so it cannot be
            // collected before FireEvent runs.
            GC.KeepAlive(refresher);
        }
    }
}
