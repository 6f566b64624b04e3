using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.Mapping.Data
{
    /// <summary>
    /// One named, typed value of an object that the mapper can read and write.
    /// </summary>
    public interface IDataField
    {
        string Name { get; }
        Type DataType { get; }
        void SetValue(object obj, object value);
        object GetValue(object obj);
    }
}

namespace Elvizo.IXNEDEX.SAL.Mapping.Data.Generation
{
    /// <summary>
    /// Lists the data fields of an object, keyed by their mapped names.
    /// </summary>
    public interface IDataGenerator
    {
        bool CanGenerate(object o);
        Hashtable GenerateDataFields(object o);
    }
}

namespace Elvizo.IXNEDEX.SAL.Mapping.Filtering
{
    /// <summary>
    /// Builds the assembly-qualified type name the mapper resolves.
    /// </summary>
    public interface INameFilter
    {
        string GenTypeName(string namespacePrefix, string typeName, string assemblyName);
    }
}
