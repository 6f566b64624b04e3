using Elvizo.IXNEDEX.SAL.DataTypes;
using Spring.Caching;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
  /// <summary>
  /// Supports several system level data types.
  /// </summary>
  public interface IDataServerManager
  {

    #region Field Separators

    /// <summary>
    /// Gets a list of all field separator options.
    /// </summary>
    /// <returns>Array of Separator.</returns>
    [CacheResult("NonExpiringCache", "FieldSeparators")]
    Separator[] GetFieldSeparators();

    /// <summary>
    /// Saves a field separator to the repository.
    /// </summary>
    void SaveFieldSeparator(Separator fieldSeparator);

    /// <summary>
    /// Deletes a field separator from the repository.
    /// </summary>
    void DeleteFieldSeparators(Separator fieldSeparator);

    #endregion


    #region Record Separators

    /// <summary>
    /// Gets a list of all record separator options.
    /// </summary>
    /// <returns>Array of Separator.</returns>
    Separator[] GetRecordSeparators();

    /// <summary>
    /// Saves a record separator to the repository.
    /// </summary>
    void SaveRecordSeparator(Separator recordSeparator);

    /// <summary>
    /// Deletes a record separator from the repository.
    /// </summary>
    void DeleteRecordSeparator(Separator recordSeparator);

    #endregion


    #region Text Qualifiers

    /// <summary>
    /// Gets a list of all text qualifier options.
    /// </summary>
    /// <returns>Array of Separator.</returns>
    Separator[] GetTextQualifiers();

    /// <summary>
    /// Saves a text qualifier.
    /// </summary>
    void SaveTextQualifier(Separator textQualifier);

    /// <summary>
    /// Deletes a text qualifier from the repository.
    /// </summary>
    void DeleteTextQualifier(Separator textQualifier);
    #endregion

  }
}
