/*
 * Adds no members and keeps all URI behaviour of StreamDataSourceLocation.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class TempStreamDataSourceLocation: StreamDataSourceLocation
    {
    }
}
