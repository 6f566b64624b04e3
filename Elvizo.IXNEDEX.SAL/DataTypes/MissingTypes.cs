// Data types the DataTypes folder names but the first commit lacks. Most are only named by the
// flow, job and report graphs (whose services stay out of the build), so they stay empty.
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public delegate void PropertyEventHandler(object sender, PropertyEventArgs e);

    /// <summary>
    /// A mount of the server's local system: the name shown and the path it stands for.
    /// </summary>
    public class RootDirectory
    {
        public string Name { get; set; }
        public string Path { get; set; }
    }

    public class DataSourceDriverURLCollection : CollectionBase
    {
        public int Add(DataSourceDriverURL value) { return InnerList.Add(value); }
    }

    public class DataflowOptionTargets
    {
        public object[] Items { get; set; }
    }

    public class AbstractBranch { }
    public interface IFlowDefinition { }
    public class FieldTransformerDefinition { }
    public class DataflowDefinitionServiceExposures { }
    public class ActivityDefinition { }
    public class ActivityStatus { }
    public class ReportInput { }
    public class DataSetDescriptor { }
    public class ValidationError { }
    public class FileResource { }
    public class ActivityMetadata { }
    public class ActivityInterfaceLocation { }
    public class ServiceExposure { }
    public class DataSourceLocation { }
    public enum failedTransformationAction { fail, ignore }

    /// <summary>
    /// Lets the DataTypes files that lack a using of Mapping.Data write [NameMapping]; the mapper
    /// asks for the base type, which finds this one too.
    /// </summary>
    public class NameMappingAttribute : Mapping.Data.NameMappingAttribute
    {
        public NameMappingAttribute(string newName) : base(newName) { }
    }
}

namespace Elvizo.IXNEDEX.SAL.Runtime
{
    internal class RuntimeNamespace { }
}

namespace Elvizo.IXNEDEX.Interfaces.Paths
{
    internal class PathsNamespace { }
}
