/*
 * Builds copy names, but only for string objects; any other or null object yields an empty string.
 * The count, which this class leaves unpadded, is parsed back. A count of 0 or 1 appends the short
 * resource suffix, and higher counts append the full suffix filled with the count.
 */
using Elvizo.IXNEDEX.Managers.Properties;
using System.Text;

namespace Elvizo.IXNEDEX.Managers.Naming.Format
{
	/// <summary>
	/// Summary description for CopyNamingFormat.
	/// </summary>
	public class CopyNamingFormat : AbstractNamingFormat
	{
      public static readonly string COPY_FORMAT_NAME = "CopyFormat";
      protected override string FormatName
      {
         get { return COPY_FORMAT_NAME; }
      }
      
      protected override string Format
		{
			get { return Resources.CopyFormatString; }
		}

      public override string GenerateName(object thing, string formattedCount)
      {
         StringBuilder sb = new StringBuilder();

         if (thing != null)
         {
            string s = thing as string;
            if (s != null)
            {
               sb.Append(s);

               int count = 0;

               // An empty count skips parsing and is treated as 0. NamingManager starts at count
               // 1, which arrives here as "1".
               if (!string.Empty.Equals(formattedCount))
               {
                  count = int.Parse(formattedCount);
               }

               if (count <= 1)
               {
                  sb.Append(Resources.CopyWinFormat);
               }
               else
               {
                  string helper = string.Format(Resources.CopyWinFormatFull, formattedCount);
                  sb.Append(helper);
               }
            }
         }

         return sb.ToString();
      }


      /// <summary>
      /// Unlike the base class, there is no leading space and no blank for 1, so GenerateName can
      /// int.Parse the result.
      /// </summary>
      public override string FormatCount(int count)
      {
         return string.Format("{0}", count);
      }

	}
}
