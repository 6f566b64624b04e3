/*
 * Checks the facade's conversion between client data types and web service proxy types. A folder
 * tree goes to the proxy folder and back with every field and the nested child kept. File server
 * proxy types arrive under their client names, and a null array converts to an empty one.
 */
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Xunit;
using Proxy = Elvizo.IXNEDEX.WebServiceProxies;

namespace Elvizo.IXNEDEX.Tests.Sal
{
    /// <summary>
    /// Needs no server, so it is not in the Server collection and runs without logging in.
    /// </summary>
    public class MappingTests
    {
        [Fact]
        public void ClientFolderTreeGoesToTheProxyTypeAndBack()
        {
            var child = new Folder { ID = "7", label = "Daily", editable = true };
            var folder = new Folder { ID = "5", label = "Jobs", icon = "folder", deleteable = true, items = new FolderCollection { child } };

            // The second argument names the proxy namespace to convert into, and the result is
            // cast to that namespace's Folder type.
            var wire = (Proxy.Folders.Folder)ServiceFacade.Instance.ConvertToWS(folder, "Elvizo.IXNEDEX.WebServiceProxies.Folders");
            Assert.Equal("Jobs", wire.label);
            Assert.True(wire.deleteable);
            Assert.Equal("Daily", Assert.Single(wire.items).label);

            // Converting back takes an array plus the target element type and returns an array of
            // that type, which is why the single proxy folder is wrapped.
            var back = (Folder[])ServiceFacade.Instance.ConvertArrayToOM(new[] { wire }, typeof(Folder));
            Assert.Equal("5", back[0].ID);
            Assert.Equal("folder", back[0].icon);
            Assert.True(back[0].items[0].editable);
            Assert.Equal("7", back[0].items[0].ID);
        }

        [Fact]
        public void ProxyNamesReachTheirClientNames()
        {
            var items = (DirectoryItem[])ServiceFacade.Instance.ConvertArrayToOM(
                new[] { new Proxy.FileServerService.directoryItem { name = "a.csv", size = 12, directory = false } }, typeof(DirectoryItem));
            Assert.Equal(12, Assert.Single(items).size);

            // Lower-case proxy members such as id and url must reach the client type as Id and
            // Url.
            var connection = (FileServerConnection)ServiceFacade.Instance.ConvertToOM(
                new Proxy.FileServerService.FileServerConnection { id = "fs1", name = "host", url = "http://host/" });
            Assert.Equal("fs1", connection.Id);
            Assert.Equal("http://host/", connection.Url);
            // A null input array gives an empty array, not null.
            Assert.Empty((RootDirectory[])ServiceFacade.Instance.ConvertArrayToOM(null, typeof(RootDirectory)));
        }
    }
}
