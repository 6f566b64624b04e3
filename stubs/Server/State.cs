// Stand-in for the enterprise server: its data types (the same XML shapes as the client's proxies)
// and the in-memory state seeded from data/server.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Elvizo.IXNEDEX.Stubs.Server
{
    public class Folder
    {
        public string ID { get; set; }
        public bool deleteable { get; set; }
        public bool editable { get; set; }
        public string icon { get; set; }
        [XmlElement("items")] public List<Folder> items { get; set; }
        public string label { get; set; }
    }

    public class RootDirectory
    {
        public string name { get; set; }
        public string path { get; set; }
    }

    public class FileServerConnection
    {
        public string id { get; set; }
        public string name { get; set; }
        public string url { get; set; }
    }

    public class directoryItem
    {
        public bool directory { get; set; }
        public DateTime lastModifiedDate { get; set; }
        public string name { get; set; }
        public long size { get; set; }
    }

    public class productResourceIdentifier
    {
        public string module { get; set; }
        public string name { get; set; }
        public string product { get; set; }
    }

    public class entry
    {
        public string key { get; set; }
        public string value { get; set; }
    }

    public class ProductResourceConfiguration
    {
        public productResourceIdentifier id { get; set; }
        [XmlElement("properties")] public entry[] properties { get; set; }
        public int maxActive { get; set; }
    }

    public class RemoteServerDescriptor
    {
        public string id { get; set; }
        public string name { get; set; }
        public string version { get; set; }
    }

    public class ServiceDescriptor
    {
        public string name { get; set; }
    }

    public class country
    {
        public string code { get; set; }
        public string name { get; set; }
    }

    public class User
    {
        [XmlAttribute] public string name { get; set; }
        [XmlAttribute] public string password { get; set; }
        [XmlElement("role")] public List<string> roles { get; set; }
    }

    /// <summary>
    /// A file server: a real folder (relative to the data folder, environment variables allowed).
    /// </summary>
    public class FileServer
    {
        [XmlAttribute] public string id { get; set; }
        [XmlAttribute] public string name { get; set; }
        [XmlAttribute] public string root { get; set; }
        [XmlAttribute("default")] public bool isDefault { get; set; }
    }

    public class CountryList
    {
        [XmlAttribute] public string product { get; set; }
        [XmlAttribute] public string resource { get; set; }
        [XmlElement("country")] public List<country> countries { get; set; }
    }

    /// <summary>
    /// A permission mask granted to a user or role on a type; with an id, on one object of that type.
    /// Without a principal it is the type's default.
    /// </summary>
    public class Grant
    {
        [XmlAttribute] public string principal { get; set; }
        [XmlAttribute] public string type { get; set; }
        [XmlAttribute] public string id { get; set; }
        [XmlAttribute] public int mask { get; set; }
    }

    public class Token
    {
        public string User;
        public DateTime Expires;
    }

    /// <summary>
    /// Everything the server knows; one lock guards it all.
    /// </summary>
    [XmlRoot("server")]
    public class State
    {
        public string serverId { get; set; }
        public string serverVersion { get; set; }
        public string displayVersion { get; set; }
        public bool mountsEnabled { get; set; }
        [XmlArrayItem("user")] public List<User> users { get; set; }
        [XmlArrayItem("folder")] public List<Folder> folders { get; set; }
        [XmlArrayItem("server")] public List<RemoteServerDescriptor> remoteServers { get; set; }
        [XmlArrayItem("service")] public List<ServiceDescriptor> services { get; set; }
        [XmlArrayItem("root")] public List<RootDirectory> rootDirectories { get; set; }
        [XmlArrayItem("fileServer")] public List<FileServer> fileServers { get; set; }
        [XmlArrayItem("configuration")] public List<ProductResourceConfiguration> configurations { get; set; }
        [XmlArrayItem("countries")] public List<CountryList> countries { get; set; }
        [XmlArrayItem("grant")] public List<Grant> grants { get; set; }

        [XmlIgnore] public string DataFolder;
        [XmlIgnore] public TimeSpan TokenLifetime;
        [XmlIgnore] public bool LocalHelp;
        [XmlIgnore] public int NextId = 1000;
        [XmlIgnore] public readonly Dictionary<string, Token> Tokens = new Dictionary<string, Token>();

        public static State Load(string dataFolder)
        {
            State state;
            using (var stream = File.OpenRead(Path.Combine(dataFolder, "server.xml")))
                state = (State)new XmlSerializer(typeof(State)).Deserialize(stream);
            state.DataFolder = Path.GetFullPath(dataFolder);
            return state;
        }

        public User FindUser(string name, string password)
        {
            return users.Find(u => u.name == name && (password == null || u.password == password));
        }

        public string RootOf(FileServer server)
        {
            return Path.GetFullPath(Path.Combine(DataFolder, Environment.ExpandEnvironmentVariables(server.root)));
        }
    }
}
