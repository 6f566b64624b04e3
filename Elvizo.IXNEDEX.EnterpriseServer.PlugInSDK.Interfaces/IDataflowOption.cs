/*
 * Describes one option: name, label, description, type, default value, allowed values, and whether
 * it can be read or written.
 */
using System.Collections;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    public interface IDataflowOption
    {
        string DefaultValue { get; set; }

        string Description { get; set; }

        string Label { get; set; }

        IList LegalValues { get; set; }

        string Name { get; set; }

        bool Readable { get; set; }

        string Type { get; set; }

        bool Writeable { get; set; }
    }
}
