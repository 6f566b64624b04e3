/*
 * Unit tests for the core library: the Context property bag, log4net tracing alongside the event
 * mediator, the application's temp folders, and small XML, collection, version and string helpers.
 * The logging test attaches a memory appender to the mediator's logger and removes it in finally,
 * so the repository is left as before for other tests.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Xml;
using Elvizo.IXNEDEX.ApplicationShell.Events;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Elvizo.IXNEDEX.Core;
using Elvizo.IXNEDEX.Core.Collections;
using Elvizo.IXNEDEX.Core.ExtensionMethods;
using Elvizo.IXNEDEX.Core.Xml;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using Xunit;

namespace Elvizo.IXNEDEX.Tests
{
    public class CoreTests
    {
        [Fact]
        public void ContextStoresRemovesAndFreezes()
        {
            var context = new Context();
            context["a"] = "1";
            context["b"] = "2";
            // Assigning null removes b: reading it gives null and GetValue falls back to the
            // default x.
            context["b"] = null;
            Assert.Null(context["b"]);
            Assert.Equal("x", context.GetValue("b", "x"));

            // Once read-only, any set throws; Clone keeps the flag, while Copy(true) gives a
            // writable copy whose change leaves the original's a at 1.
            context.ReadOnly = true;
            var e = Assert.Throws<NotSupportedException>(() => context["a"] = "2");
            Assert.Equal("This operation is not supported in Core.v1.1", e.Message);
            Assert.True(((Context)context.Clone()).ReadOnly);
            Context copy = context.Copy(true);
            copy["a"] = "3";
            Assert.Equal("1", context["a"]);
        }

        [Fact]
        public void TraceReachesTheAppenderAndFiringStillWorks()
        {
            // The repository belongs to this test assembly; setting Configured marks it as set up
            // in code so events reach the appender.
            var hierarchy = (Hierarchy)LogManager.GetRepository(typeof(CoreTests).Assembly);
            var appender = new MemoryAppender();
            var logger = (Logger)hierarchy.GetLogger(typeof(EventMediator).FullName);
            logger.AddAppender(appender);
            logger.Level = Level.Trace;
            hierarchy.Configured = true;
            try
            {
                LogManager.GetLogger(typeof(CoreTests).Assembly, typeof(EventMediator).FullName).Trace("hello");
                var mediator = new EventMediator();
                mediator.FireEvent(new RefreshEvent());
                Assert.Contains(appender.GetEvents(), e => e.RenderedMessage == "hello" && e.Level == Level.Trace);
            }
            finally
            {
                // A null level makes the logger inherit its parent's level again.
                logger.RemoveAppender(appender);
                logger.Level = null;
            }
        }

        [Fact]
        public void AssembliesFolderLiesUnderTheTempPath()
        {
            var folder = ApplicationPaths.G1Assemblies;
            // The trailing '/' of the temp path is trimmed before the prefix check, and the full
            // name must use no backslashes.
            Assert.StartsWith(Path.GetTempPath().TrimEnd('/'), folder.FullName);
            Assert.DoesNotContain("\\", folder.FullName);
            // DirectoryInfo caches Exists from its first read, so Refresh rereads the folder from
            // disk.
            folder.Refresh();
            Assert.True(folder.Exists);
            Assert.True(Directory.Exists(ApplicationPaths.Reports.FullName));
        }

        [Fact]
        public void HelpersAndCollections()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<a name='x'/>");
            Assert.Equal("x", XmlUtility.GetAttributeValue(doc.DocumentElement, "name"));
            Assert.Null(XmlUtility.GetAttributeValue(doc.DocumentElement, "other"));

            // With capacity 2, adding c drops the first-added key a; Add returns 1 in this case.
            var sized = new SizedDictionary<string, int>(2);
            sized.Add("a", 1);
            sized.Add("b", 2);
            Assert.Equal(1, sized.Add("c", 3));
            Assert.False(sized.ContainsKey("a"));

            var set = new PropertySet { { "k", "v" } };
            // Changing the copy leaves the original's k at v.
            PropertySet copy = set.Copy();
            copy["k"] = "w";
            Assert.Equal("v", set["k"]);

            // Increment raises the last part given: 1.2 becomes 1.3 and 1.2.3 becomes 1.2.4.
            Assert.Equal(new Version(1, 3), new Version(1, 2).Increment());
            Assert.Equal(new Version(1, 2, 4), new Version(1, 2, 3).Increment());
            var strings = new StringCollection { "a", "b" };
            // Items are joined with Environment.NewLine, with no separator after the last.
            Assert.Equal("a" + Environment.NewLine + "b", strings.Concatenate());
        }
    }
}
