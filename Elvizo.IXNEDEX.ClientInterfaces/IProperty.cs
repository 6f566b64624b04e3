/*
 * A settable name and value pair, both held as strings.
 */
namespace Elvizo.IXNEDEX.ClientInterfaces
{
    public interface IProperty
    {
        string Name { get; set; }
        string Value { get; set; }
    }
}
