using System.Collections.Generic;

namespace Common.Applications.DatabaseResource.Interfaces
{
    /// <summary>
    /// Supplies the list that DatabaseControl loads when given none.
    /// </summary>
    public interface IDatabaseService
    {
        List<IDatabase> GetAllDBProperties();
    }
}
