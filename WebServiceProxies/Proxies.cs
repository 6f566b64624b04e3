// SOAP 1.1 document/literal proxies of the server's services. Each operation wraps its arguments
// arg0..n and its result return, all unqualified.
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml.Serialization;
using Elvizo.IXNEDEX.WebServiceProxies.Protocols;

namespace Elvizo.IXNEDEX.WebServiceProxies.Account
{
    /// <summary>
    /// The binding name and Ns identify the WSDL binding this class speaks to. Every method below
    /// uses Ns as both its request and its response namespace, so changing the constant moves every
    /// wrapper element of the service at once.
    /// </summary>
    [WebServiceBinding(Name = "AccountServiceBinding", Namespace = Ns)]
    public class AccountService : SoapProxy
    {
        private const string Ns = "urn:ixnedex:account";

        /// <summary>
        /// An empty action string sends an empty SOAPAction header. With the Wrapped style the
        /// arguments travel as children of an element named after the method, so the C# method name
        /// is the operation name on the wire and cannot be renamed on its own.
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string[] authenticate([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg1)
        {
            // The arguments are written in order as elements named after their parameters, arg0
            // and arg1. Invoke's result array holds the return value at index 0, and the cast
            // expects the repeated return elements to have been read into a string array.
            return (string[])Invoke("authenticate", new object[] { arg0, arg1 })[0];
        }
    }
}

namespace Elvizo.IXNEDEX.WebServiceProxies.Acl
{
    /// <summary>
    /// This class follows the same binding pattern as the account proxy, but under its own
    /// namespace constant.
    /// </summary>
    [WebServiceBinding(Name = "AclServiceBinding", Namespace = Ns)]
    public class AclService : SoapProxy
    {
        private const string Ns = "urn:ixnedex:acl";

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public bool hasPermission([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form = XmlSchemaForm.Unqualified)] int arg2)
        {
            // Unboxing to bool needs a value at index 0; a response with no return element makes
            // this cast throw instead of yielding false.
            return (bool)Invoke("hasPermission", new object[] { arg0, arg1, arg2 })[0];
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public bool hasDefaultOrOverridePermission([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form = XmlSchemaForm.Unqualified)] int arg1)
        {
            // Sends a string and an int as arg0 and arg1, and unboxes the bool reply in the same
            // way as hasPermission.
            return (bool)Invoke("hasDefaultOrOverridePermission", new object[] { arg0, arg1 })[0];
        }
    }
}

namespace Elvizo.IXNEDEX.WebServiceProxies.Folders
{
    /// <summary>
    /// The wire shape of one folder node. Because items holds further Folder objects, a single
    /// reply can carry a nested tree of any depth.
    /// </summary>
    public class Folder
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string ID { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public bool deleteable { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public bool editable { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string icon { get; set; }
        /// <summary>
        /// With XmlElement and no XmlArray, the array is written unwrapped: each child folder is
        /// its own items element directly inside its parent, and a null array writes no items
        /// element.
        /// </summary>
        [XmlElement("items", Form = XmlSchemaForm.Unqualified)] public Folder[] items { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string label { get; set; }
    }

    /// <summary>
    /// Each folder operation below maps one-to-one onto an Invoke call named after the method.
    /// </summary>
    [WebServiceBinding(Name = "FolderServiceBinding", Namespace = Ns)]
    public class FolderService : SoapProxy
    {
        private const string Ns = "urn:ixnedex:folders";

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void addFolder([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form = XmlSchemaForm.Unqualified)] Folder arg1)
        {
            // The string goes first as arg0 and the Folder second as arg1. Void operations ignore
            // Invoke's result.
            Invoke("addFolder", new object[] { arg0, arg1 });
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void renameFolder([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg1)
        {
            // Sends two strings; the meaning of each comes only from the server-side operation.
            Invoke("renameFolder", new object[] { arg0, arg1 });
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void moveFolder([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg1)
        {
            // Sends two strings in the same shape as renameFolder, but under a different operation
            // name.
            Invoke("moveFolder", new object[] { arg0, arg1 });
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void deleteFolder([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0)
        {
            // Sends a single string argument.
            Invoke("deleteFolder", new object[] { arg0 });
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public Folder[] getRootFolders()
        {
            // The empty argument array sends a wrapper element with no children. The reply's
            // return elements are read as Folder objects, each possibly holding its own subtree.
            return (Folder[])Invoke("getRootFolders", new object[0])[0];
        }
    }
}

namespace Elvizo.IXNEDEX.WebServiceProxies.LocalSystem
{
    /// <summary>
    /// A root directory on the server's local system, described by a name and a path string.
    /// </summary>
    public class RootDirectory
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string path { get; set; }
    }

    /// <summary>
    /// This binding groups the root-directory listing with the mounts flag.
    /// </summary>
    [WebServiceBinding(Name = "LocalSystemServiceBinding", Namespace = Ns)]
    public class LocalSystemService : SoapProxy
    {
        private const string Ns = "urn:ixnedex:localsystem";

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public RootDirectory[] getLocalSystemRootDirectories()
        {
            // Reads the repeated return elements into a RootDirectory array.
            return (RootDirectory[])Invoke("getLocalSystemRootDirectories", new object[0])[0];
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public bool isMountsEnabled()
        {
            // Together with setMountsEnabled, this forms the get and set pair that
            // ILocalSystemService exposes as MountsEnabled.
            return (bool)Invoke("isMountsEnabled", new object[0])[0];
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void setMountsEnabled([XmlElement(Form = XmlSchemaForm.Unqualified)] bool arg0)
        {
            // Sends the flag as arg0 and expects no return element.
            Invoke("setMountsEnabled", new object[] { arg0 });
        }
    }
}

namespace Elvizo.IXNEDEX.WebServiceProxies.FileServerService
{
    /// <summary>
    /// A file server connection, given by its id, name and url strings.
    /// </summary>
    public class FileServerConnection
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string id { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string url { get; set; }
    }

    /// <summary>
    /// One entry of a directory listing; directory tells files and folders apart.
    /// </summary>
    public class directoryItem
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public bool directory { get; set; }
        /// <summary>
        /// Serialized as xs:dateTime text. ObjectMapper's IsSimple counts DateTime as simple, so
        /// CopyValue passes it through unchanged when the target property is also DateTime.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public System.DateTime lastModifiedDate { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        /// <summary>
        /// A primitive long, so CopyValue copies it as is, or runs it through Convert.ChangeType
        /// when the target property has another simple type.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public long size { get; set; }
    }

    /// <summary>
    /// This binding groups the connection listing and the directory search operations.
    /// </summary>
    [WebServiceBinding(Name = "FileServerServiceBinding", Namespace = Ns)]
    public class FileServerService : SoapProxy
    {
        private const string Ns = "urn:ixnedex:fileserver";

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public FileServerConnection[] listFileServerConnections()
        {
            // Reads the repeated return elements into an array of connections.
            return (FileServerConnection[])Invoke("listFileServerConnections", new object[0])[0];
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public FileServerConnection getDefaultFileServerConnection()
        {
            // The reply has a single return element rather than an array. If that element is
            // absent, null comes back and passes through the reference cast.
            return (FileServerConnection)Invoke("getDefaultFileServerConnection", new object[0])[0];
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public directoryItem[] findDirectoryItems([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg2)
        {
            // Sends three strings as arg0 to arg2 and reads back directory items.
            return (directoryItem[])Invoke("findDirectoryItems", new object[] { arg0, arg1, arg2 })[0];
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public directoryItem[] administrativeFindDirectoryItems([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg1)
        {
            // Sends two strings instead of the three that findDirectoryItems takes, and is sent
            // under its own operation name.
            return (directoryItem[])Invoke("administrativeFindDirectoryItems", new object[] { arg0, arg1 })[0];
        }
    }
}

namespace Elvizo.IXNEDEX.WebServiceProxies.ProductResourceConfiguration
{
    /// <summary>
    /// Holds the module, name and product strings that the SDK join in SdkJoins copies into
    /// ProductResourceIdentifier.
    /// </summary>
    public class productResourceIdentifier
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string module { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string product { get; set; }
    }

    /// <summary>
    /// A key and value string pair, one configuration property.
    /// </summary>
    public class entry
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string key { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string value { get; set; }
    }

    /// <summary>
    /// One configuration, made of an identifier, its property entries and an int limit.
    /// </summary>
    public class ProductResourceConfiguration
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public productResourceIdentifier id { get; set; }
        /// <summary>
        /// The array is written unwrapped, as repeated properties elements; SdkJoins copies each
        /// entry's key and value into an SDK entry.
        /// </summary>
        [XmlElement("properties", Form = XmlSchemaForm.Unqualified)] public entry[] properties { get; set; }
        /// <summary>
        /// The int cannot be null, so a reply that omits this element leaves it at 0.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int maxActive { get; set; }
    }

    /// <summary>
    /// Create and update send whole configurations, while delete needs only the identifier.
    /// </summary>
    [WebServiceBinding(Name = "ProductResourceConfigurationServiceBinding", Namespace = Ns)]
    public class ProductResourceConfigurationService : SoapProxy
    {
        private const string Ns = "urn:ixnedex:productresourceconfiguration";

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void create([XmlElement(Form = XmlSchemaForm.Unqualified)] ProductResourceConfiguration arg0)
        {
            // Sends the full configuration, including its identifier and properties, as arg0.
            Invoke("create", new object[] { arg0 });
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void update([XmlElement(Form = XmlSchemaForm.Unqualified)] ProductResourceConfiguration arg0)
        {
            // Has the same shape as create, but is sent under the update operation name.
            Invoke("update", new object[] { arg0 });
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void delete([XmlElement(Form = XmlSchemaForm.Unqualified)] productResourceIdentifier arg0)
        {
            // Sends only the identifier; the properties and the limit play no part.
            Invoke("delete", new object[] { arg0 });
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public ProductResourceConfiguration[] getRemoteConfigurations([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg2)
        {
            // Sends three strings and reads back an array of configurations.
            return (ProductResourceConfiguration[])Invoke("getRemoteConfigurations", new object[] { arg0, arg1, arg2 })[0];
        }
    }
}

namespace Elvizo.IXNEDEX.WebServiceProxies.ServiceProductService
{
    /// <summary>
    /// A service known to the server, given only by its name.
    /// </summary>
    public class ServiceDescriptor
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
    }

    [WebServiceBinding(Name = "ServiceProductServiceBinding", Namespace = Ns)]
    public class ServiceProductService : SoapProxy
    {
        private const string Ns = "urn:ixnedex:serviceproduct";

        /// <summary>
        /// Takes no arguments and returns the server's service descriptors.
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public ServiceDescriptor[] getServices()
        {
            return (ServiceDescriptor[])Invoke("getServices", new object[0])[0];
        }
    }
}

namespace Elvizo.IXNEDEX.WebServiceProxies.Server
{
    /// <summary>
    /// ServerManager converts arrays of this proxy type into the client RemoteServerDescriptor
    /// through ServiceFacade.ConvertArrayToOM. All three properties are strings, which CopyValue
    /// treats as simple and copies unchanged.
    /// </summary>
    public class RemoteServerDescriptor
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string id { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string version { get; set; }
    }

    /// <summary>
    /// The binding name reads ServerServiceBinding, while the class is named
    /// ServerInformationService.
    /// </summary>
    [WebServiceBinding(Name = "ServerServiceBinding", Namespace = Ns)]
    public class ServerInformationService : SoapProxy
    {
        private const string Ns = "urn:ixnedex:server";

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string getServerVersion()
        {
            // Each version call sends an empty wrapper and casts the single return element to
            // string.
            return (string)Invoke("getServerVersion", new object[0])[0];
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string getServerDisplayVersion()
        {
            // Has the same shape as getServerVersion, but is sent under its own operation name.
            return (string)Invoke("getServerDisplayVersion", new object[0])[0];
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void testRemoteServerByName([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0)
        {
            // Sends the name as arg0 and returns nothing.
            Invoke("testRemoteServerByName", new object[] { arg0 });
        }

        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public RemoteServerDescriptor[] listRemoteServerDescriptors()
        {
            // Reads the repeated return elements into an array of descriptors.
            return (RemoteServerDescriptor[])Invoke("listRemoteServerDescriptors", new object[0])[0];
        }
    }
}

namespace Elvizo.IXNEDEX.WebServiceProxies.Dataflow
{
    // Shapes FWField.ConvertToDataflowField fills; the dataflow service itself stays out of the build.
    public class Field
    {
        /// <summary>
        /// Unlike the proxy types above, these properties carry no XmlElement attributes.
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// Declared as object, so the value's type is known only at run time.
        /// </summary>
        public object Item { get; set; }
        public bool required { get; set; }
    }

    public class SimpleFieldType
    {
        /// <summary>
        /// Carries only a name string.
        /// </summary>
        public string name { get; set; }
    }
}
