/*
 * A named parameter whose value can be any object.
 */
using System;

namespace Elvizo.IXNEDEX.ClientInterfaces
{
    public interface IParameter
    {
        String Name { get; set; }
        Object Value { get; set; }
    }
}
