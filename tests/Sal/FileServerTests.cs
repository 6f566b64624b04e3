/*
 * Checks file browsing through three services. The local system service handles root directories
 * and the mount switch. The facade's file server service handles servers, the default connection
 * and directory listings. The plug-in facing service from FileServerServiceFactory reports the
 * same servers with its own item shape. Listing sizes are compared with the real files copied
 * beside the test binaries.
 */
using System;
using System.IO;
using System.Linq;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.SAL.Services;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Sal
{
    [Collection("Server")]
    public class FileServerTests
    {
        private readonly ServerFixture server;

        public FileServerTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void RootDirectoriesAndMounts()
        {
            server.Login();
            var local = ServiceFacade.Instance.LocalSystemService;
            var roots = local.GetRootDirectories();
            // The order is checked, and roots[0] is relied on below as Inputs, whose path must be
            // /in.
            Assert.Equal(new[] { "Inputs", "Outputs" }, roots.Select(r => r.Name));
            Assert.Equal("/in", roots[0].Path);

            // Setting the flag both ways shows the getter reads back what was set rather than a
            // fixed value.
            local.MountsEnabled = true;
            Assert.True(local.MountsEnabled);
            local.MountsEnabled = false;
            Assert.False(local.MountsEnabled);
        }

        [Fact]
        public void ConnectionsAndDirectoriesOfTheServersFileServers()
        {
            server.Login();
            var files = ServiceFacade.Instance.FileServerService;
            Assert.Equal(new[] { "127.0.0.1", "datahost" }, files.GetFileServers().Select(f => f.Name));
            var fallback = files.GetDefaultFileServerConnection();
            Assert.True(fallback.IsDefault);
            Assert.EndsWith("/fileservers/fs1", fallback.Url);

            // An empty path lists just the root entry; a path plus a pattern lists the matching
            // files, here exactly one csv.
            Assert.Equal("/", Assert.Single(files.FindDirectoryItems("127.0.0.1", "", "")).name);
            var csv = Assert.Single(files.FindDirectoryItems("127.0.0.1", "/in", "*.csv"));
            // The expected size is the byte length of the copy under data/files/in in the test
            // output directory.
            var disk = new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "files", "in", "addresses.csv"));
            Assert.Equal(disk.Length, csv.size);
            Assert.False(csv.directory);
            // For an empty path the local browsing service returns the root followed by the root
            // directory names, and the csv pattern does not filter them out.
            Assert.Equal(new[] { "/", "Inputs", "Outputs" },
                new LocalSystemBrowsingFileServerService().FindDirectoryItems("127.0.0.1", "", "*.csv").Select(i => i.name));

            var plugIn = FileServerServiceFactory.Instance.FileServerService;
            Assert.Equal("127.0.0.1", plugIn.GetDefaultFileServerConnection().Name);
            Assert.Equal(2, plugIn.GetFileServers().Count);
            var folders = plugIn.FindDirectoryItems("127.0.0.1", "/", "");
            // Names are sorted before comparing, so the listing order is not part of the check.
            Assert.Equal(new[] { "in", "out" }, folders.Select(f => f.Name).OrderBy(n => n));
            Assert.True(folders.All(f => f.Directory));
            // An unknown server name gives an empty list instead of an exception.
            Assert.Empty(plugIn.FindDirectoryItems("nowhere", "/", ""));
        }
    }
}
