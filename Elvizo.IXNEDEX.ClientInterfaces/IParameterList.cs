/*
 * A non-generic list of parameters that adds access by name, plus typed add, contains, index and
 * removal operations.
 */
using System.Collections;

namespace Elvizo.IXNEDEX.ClientInterfaces
{
    public interface IParameterList : IList
    {	
        IParameter this[string name] { get; set; }
        int Add(IParameter parameter);
        bool Contains(IParameter parameter);
        bool Contains(string name);
        int IndexOf(IParameter parameter);
        void Remove(IParameter parameter);
        void RemoveAt(string name);
    }
}
