/*
 * Supplies the sort configuration and the bounds that constrain it.
 */
using Elvizo.IXNEDEX.SAL.DataTypes;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
  public interface ISortConfigurationManager
  {
    SortConfiguration GetSortConfiguration();
    SortConfigurationBounds GetSortConfigurationBounds();
  }
}
