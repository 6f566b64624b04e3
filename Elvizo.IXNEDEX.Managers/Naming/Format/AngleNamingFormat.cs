/*
 * Angle-style names: the inherited GenerateName fills the resource format with the object and a
 * count that is empty for 1 and " 2" for 2.
 */
using Elvizo.IXNEDEX.Managers.Properties;

namespace Elvizo.IXNEDEX.Managers.Naming.Format
{
	/// <summary>
	/// Summary description for AngleNamingFormat.
	/// </summary>
	public class AngleNamingFormat : AbstractNamingFormat
	{
      public const string ANGLE_FORMAT_NAME = "AngleFormat";

      protected override string Format
		{
			get { return Resources.AngleFormatString; }
		}

      protected override string FormatName
      {
         get { return ANGLE_FORMAT_NAME; }
      }
	}
}
