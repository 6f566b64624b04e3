// Stand-in for the enterprise server: the SOAP operations, each computed from its arguments and
// the in-memory state. Public method names are the operation names; parameters are arg0..n.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Elvizo.IXNEDEX.Stubs.Server
{
    /// <summary>
    /// A SOAP fault: the message goes to the client as faultstring.
    /// </summary>
    public class Fault : Exception
    {
        public Fault(string message) : base(message) { }
    }

    /// <summary>
    /// A 401 reply without a challenge.
    /// </summary>
    public class Unauthorized : Exception { }

    public class Operations
    {
        private readonly State s;
        private readonly User user;
        private readonly string host;

        public Operations(State state, User user, string host)
        {
            s = state;
            this.user = user;
            this.host = host;
        }

        // Account

        public string[] authenticate(string arg0, string arg1)
        {
            User found = s.FindUser(arg0, arg1 ?? "");
            if (found == null)
                throw new Unauthorized();
            return found.roles.ToArray();
        }

        // Permissions: the masks granted to the user and the user's roles, else the type's default.

        public bool hasPermission(string arg0, string arg1, int arg2)
        {
            int? mask = Granted(arg1, arg0);
            return mask == null ? hasDefaultOrOverridePermission(arg1, arg2) : (mask & arg2) == arg2;
        }

        public bool hasDefaultOrOverridePermission(string arg0, int arg1)
        {
            int mask = Granted(arg0, null) ?? s.grants.Where(g => g.principal == null && g.type == arg0).Aggregate(0, (m, g) => m | g.mask);
            return (mask & arg1) == arg1;
        }

        private int? Granted(string type, string id)
        {
            var grants = s.grants.Where(g => g.type == type && g.id == id && g.principal != null
                && (g.principal == user.name || user.roles.Contains(g.principal))).ToList();
            return grants.Count == 0 ? (int?)null : grants.Aggregate(0, (m, g) => m | g.mask);
        }

        // Folders

        public Folder[] getRootFolders()
        {
            return s.folders.ToArray();
        }

        public void addFolder(string arg0, Folder arg1)
        {
            if (arg1 == null)
                throw new Fault("No folder given.");
            Assign(arg1);
            (string.IsNullOrEmpty(arg0) ? s.folders : Children(Find(arg0).Item1)).Add(arg1);
        }

        public void renameFolder(string arg0, string arg1)
        {
            Folder folder = Find(arg0).Item1;
            if (!folder.editable)
                throw new Fault("Folder " + folder.label + " cannot be renamed.");
            folder.label = arg1;
        }

        public void moveFolder(string arg0, string arg1)
        {
            var found = Find(arg0);
            if (arg0 == arg1 || Locate(found.Item1.items, arg1) != null)
                throw new Fault("A folder cannot be moved into itself.");
            List<Folder> target = string.IsNullOrEmpty(arg1) ? s.folders : Children(Find(arg1).Item1);
            found.Item2.Remove(found.Item1);
            target.Add(found.Item1);
        }

        public void deleteFolder(string arg0)
        {
            var found = Find(arg0);
            if (!found.Item1.deleteable)
                throw new Fault("Folder " + found.Item1.label + " cannot be deleted.");
            found.Item2.Remove(found.Item1);
        }

        private void Assign(Folder folder)
        {
            folder.ID = (s.NextId++).ToString();
            folder.editable = folder.deleteable = true;
            foreach (Folder child in Children(folder))
                Assign(child);
        }

        private static List<Folder> Children(Folder folder)
        {
            return folder.items ?? (folder.items = new List<Folder>());
        }

        private Tuple<Folder, List<Folder>> Find(string id)
        {
            var found = Locate(s.folders, id);
            if (found == null)
                throw new Fault("Unknown folder " + id + ".");
            return found;
        }

        private static Tuple<Folder, List<Folder>> Locate(List<Folder> folders, string id)
        {
            if (folders == null)
                return null;
            foreach (Folder folder in folders)
            {
                if (folder.ID == id)
                    return Tuple.Create(folder, folders);
                var found = Locate(folder.items, id);
                if (found != null)
                    return found;
            }
            return null;
        }

        // Local system

        public RootDirectory[] getLocalSystemRootDirectories()
        {
            return s.rootDirectories.ToArray();
        }

        public bool isMountsEnabled()
        {
            return s.mountsEnabled;
        }

        public void setMountsEnabled(bool arg0)
        {
            s.mountsEnabled = arg0;
        }

        // File servers: each lists the real folder it is rooted in; "/" is that folder.

        public FileServerConnection[] listFileServerConnections()
        {
            return s.fileServers.Select(Connection).ToArray();
        }

        public FileServerConnection getDefaultFileServerConnection()
        {
            return Connection(s.fileServers.FirstOrDefault(f => f.isDefault) ?? s.fileServers[0]);
        }

        public directoryItem[] findDirectoryItems(string arg0, string arg1, string arg2)
        {
            FileServer server = Server(arg0);
            if (string.IsNullOrEmpty(arg1))
                return Roots(false);
            DirectoryInfo dir = Resolve(server, arg1);
            string pattern = string.IsNullOrEmpty(arg2) || arg2 == "*.*" ? "*" : arg2;
            return dir.GetDirectories().Select(Item).Concat(dir.GetFiles(pattern).Select(Item)).ToArray();
        }

        public directoryItem[] administrativeFindDirectoryItems(string arg0, string arg1)
        {
            FileServer server = Server(arg0);
            if (string.IsNullOrEmpty(arg1))
                return Roots(true);
            return Resolve(server, arg1).GetDirectories().Select(Item).ToArray();
        }

        private FileServerConnection Connection(FileServer server)
        {
            return new FileServerConnection { id = server.id, name = server.name, url = "http://" + host + "/fileservers/" + server.id };
        }

        private FileServer Server(string name)
        {
            FileServer server = s.fileServers.FirstOrDefault(f => f.name == name);
            if (server == null)
                throw new Fault("Unknown file server " + name + ".");
            return server;
        }

        /// <summary>
        /// The roots: "/" without mounts, the mounts' names with them; the administrative view has both.
        /// </summary>
        private directoryItem[] Roots(bool administrative)
        {
            var names = new List<string>();
            if (administrative || !s.mountsEnabled)
                names.Add("/");
            if (administrative || s.mountsEnabled)
                names.AddRange(s.rootDirectories.Select(r => r.name));
            return names.Select(n => new directoryItem { directory = true, name = n }).ToArray();
        }

        private DirectoryInfo Resolve(FileServer server, string path)
        {
            string root = s.RootOf(server);
            string full = Path.GetFullPath(Path.Combine(root, path.Replace('\\', '/').TrimStart('/')));
            if (!full.StartsWith(root) || !Directory.Exists(full))
                throw new Fault("No such directory " + path + ".");
            return new DirectoryInfo(full);
        }

        private static directoryItem Item(FileSystemInfo info)
        {
            FileInfo file = info as FileInfo;
            return new directoryItem { directory = file == null, name = info.Name, size = file == null ? 0 : file.Length, lastModifiedDate = info.LastWriteTime };
        }

        // Product resource configurations of this server, identified by name.

        public ProductResourceConfiguration[] getRemoteConfigurations(string arg0, string arg1, string arg2)
        {
            if (!string.IsNullOrEmpty(arg0) && arg0 != s.serverId)
            {
                if (s.remoteServers.All(r => r.id != arg0))
                    throw new Fault("Unknown server " + arg0 + ".");
                return new ProductResourceConfiguration[0];
            }
            return s.configurations.Where(c => (string.IsNullOrEmpty(arg1) || c.id.product == arg1)
                && (string.IsNullOrEmpty(arg2) || c.id.module == arg2)).ToArray();
        }

        public void create(ProductResourceConfiguration arg0)
        {
            if (arg0 == null || arg0.id == null || string.IsNullOrEmpty(arg0.id.name))
                throw new Fault("A configuration needs a name.");
            if (IndexOf(arg0.id) >= 0)
                throw new Fault("Configuration " + arg0.id.name + " already exists.");
            s.configurations.Add(arg0);
        }

        public void update(ProductResourceConfiguration arg0)
        {
            s.configurations[Existing(arg0 == null ? null : arg0.id)] = arg0;
        }

        public void delete(productResourceIdentifier arg0)
        {
            s.configurations.RemoveAt(Existing(arg0));
        }

        private int Existing(productResourceIdentifier id)
        {
            int index = id == null ? -1 : IndexOf(id);
            if (index < 0)
                throw new Fault("Unknown configuration " + (id == null ? null : id.name) + ".");
            return index;
        }

        private int IndexOf(productResourceIdentifier id)
        {
            return s.configurations.FindIndex(c => c.id.name == id.name);
        }

        // Server information

        public string getServerVersion()
        {
            return s.serverVersion;
        }

        public string getServerDisplayVersion()
        {
            return s.displayVersion;
        }

        public void testRemoteServerByName(string arg0)
        {
            if (s.remoteServers.All(r => r.name != arg0))
                throw new Fault("Remote server " + arg0 + " cannot be reached.");
        }

        public RemoteServerDescriptor[] listRemoteServerDescriptors()
        {
            return s.remoteServers.ToArray();
        }

        // Service products (runtime gateway)

        public ServiceDescriptor[] getServices()
        {
            return s.services.ToArray();
        }

        // Countries configured per product and database resource

        public country[] getConfiguredCountries(string arg0, string arg1)
        {
            return s.countries.Where(c => c.product == arg0 && c.resource == arg1).SelectMany(c => c.countries).ToArray();
        }
    }
}
