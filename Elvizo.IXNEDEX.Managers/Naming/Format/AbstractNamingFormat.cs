namespace Elvizo.IXNEDEX.Managers.Naming.Format
{
   /// <summary>
   /// Summary description for AbstractNamingFormat.
   /// </summary>
   public abstract class AbstractNamingFormat : INamingFormat
   {
      protected abstract string FormatName { get; }
      protected abstract string Format { get; }
      

      #region INamingFormat Members

      public virtual string Name
      {
         get { return FormatName; }
      }
      
      /// <summary>
      /// Generates the specific name given the object and its count.
      /// </summary>
      /// <param name="thing">The object to name.</param>
      /// <param name="formattedCount">The formatted count of the object.</param>
      /// <returns>The generated name.</returns>
      public virtual string GenerateName(object thing, string formattedCount) 
      {
      	// Format gets the thing as {0} and the count text as {1}.
      	return string.Format(Format, thing, formattedCount);
      }

      /// <summary>
      /// Count 1 gives an empty string, so the first name carries no number. Example: 1 gives "", 3
      /// gives " 3".
      /// </summary>
      public virtual string FormatCount(int count) 
      {
      	string formattedCount = string.Empty;
			if(count != 1)
			{
				formattedCount = string.Format(" {0}", count);
			}
			return formattedCount;
		}


      #endregion
   }
}
