using Elvizo.IXNEDEX.SAL.DataTypes;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
  /// <summary>
  /// Browses the directories of configured file servers.
  /// </summary>
  public interface IFileServerManager
  {
    /// <summary>
    /// Gets the list of configured file servers.
    /// </summary>
    /// <returns>The list of file server connections.</returns>
    FileServerConnection[] GetFileServerConnections();

    /// <summary>
    /// Lists the items in dirName on the named connection, filtered by fileNamePattern;
    /// AdministrativeFindDirectoryItems below takes no pattern.
    /// </summary>
    DirectoryItem[] FindDirectoryItems(string connectionName,
                                       string dirName,
                                       string fileNamePattern);

    /// <param name="connectionName">The connection name of the file server
    /// to search. see <see cref="GetFileServerConnections"/></param>
    /// <param name="dirName">Directory to find contents of</param>
    /// <returns>An array of directory items. Each item in the array represents a directory or file 
    /// contained in the located directory.</returns>
    DirectoryItem[] AdministrativeFindDirectoryItems(string connectionName, 
                                                     string dirName);

    /// <summary>
    /// Returns the connection to use when none is named.
    /// </summary>
    FileServerConnection GetDefaultFileServerConnection();
  }
}
