/*
 * Pairs a settable string label with a settable string value.
 */
namespace Elvizo.IXNEDEX.ClientInterfaces
{
    public interface ILegalValue
    {
        string Label { get; set; }
        string Value { get; set; }
    }
}
