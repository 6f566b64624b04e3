using Elvizo.IXNEDEX.Managers.Naming.Format;
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.Managers.Naming
{
	/// <summary>
	/// A central location to store naming convention data.
	/// </summary>
   public class NamingManager : INamingManager
   {
      private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(NamingManager));


      private INamingFormat[] namingFormats;
      /// <summary>
      /// Names handed out or registered, used as a set (key and value are the same string); lookups
      /// are case-sensitive.
      /// </summary>
      private Hashtable existingNames;

      /// <summary>
      /// An array of INamingFormat objects to use whe determining the generated names.
      /// </summary>
      public INamingFormat[] NamingFormats
      {
         get { return namingFormats; }
         set { namingFormats = value; }
      }

      /// <summary>
      /// The constructor.
      /// </summary>
      public NamingManager()
      {
         existingNames = new Hashtable();
         log.Debug("Constructed");
      }

      /// <summary>
      /// Get the name for the requested format and thing.
      /// </summary>
      /// <param name="format">The naming format</param>
      /// <param name="thing">The thing to name.</param>
		/// <returns>The newly formed name.</returns>
      public string GetName(string format, object thing)
		{
			// An unknown format name silently falls back to PlainNamingFormat.
			INamingFormat namingFormat = FindNamingFormat(format);		
			string generatedName = GetNameInternal(1, namingFormat, thing);
         // Reserves the name at once, so the next call for the same thing moves on to the next
         // count.
         AddExistingName(generatedName);
      
			return generatedName;
		}


		/// <summary>
		/// Gets the formatted name, increasing the count until the name is not in use.
		/// </summary>
		/// <param name="count">The count.</param>
		/// <param name="namingFormat">The naming format.</param>
		/// <param name="thing">The thing.</param>
		/// <returns>The generated name.</returns>
		private string GetNameInternal(int count, INamingFormat namingFormat, object thing)
		{
			string generatedName = string.Empty;
         // Starts at 1; the format decides how a count is rendered (AbstractNamingFormat renders 1
         // as empty).
         string formattedCount = namingFormat.FormatCount(count);
			generatedName = namingFormat.GenerateName(thing, formattedCount);
         log.DebugFormat("Generated name - {0}", generatedName);

         // Recurses with count + 1 until a free name is found, so the recursion depth grows with
         // the number of names already taken.
         if (existingNames.Contains(generatedName))
         {
            log.DebugFormat("Existing name found - {0}", generatedName);
            generatedName = GetNameInternal(count + 1, namingFormat, thing);
         }

         return generatedName;
		}

		/// <summary>
		/// Finds a naming format for the name with the given name.
		/// </summary>
		/// <param name="format">The naming format.</param>
		/// <returns>The found INamingFormat.</returns>
		private INamingFormat FindNamingFormat(string format)
		{
			// The default when no list is set or no format matches.
			INamingFormat namingFormat = new PlainNamingFormat();
			if(namingFormats != null)
			{
				foreach(INamingFormat iFormat in namingFormats)
				{
					// The first format whose Name matches exactly wins; later duplicates are
					// ignored.
					if(iFormat.Name == format)
					{
						namingFormat = iFormat;
						break;
					}
				}
			}
			return namingFormat;
		}

      /// <summary>
      /// Add a name to the list of existing names.
      /// </summary>
      /// <param name="s">The name to add.</param>
      public void AddExistingName(string s)
      {
         // Empty names are rejected as well as null, with the same exception type.
         if (s == null || s == string.Empty) throw new ArgumentNullException("s");

         // Adding a name twice does nothing.
         if (existingNames.ContainsKey(s) == false)
         {
            existingNames.Add(s, s);
         }
      }

      /// <summary>
      /// Remove an existing name from the list of existing names.
      /// </summary>
      /// <param name="formatName">The naming format name.</param>
      /// <param name="thing">The named thing.</param>
      /// <param name="generatedName">The name to remove.</param>
      [Obsolete("Please use RemoveExistingName(string) instead.")]
      public void RemoveExistingName(string formatName, object thing, string generatedName)
      {
         if (log.IsDebugEnabled)
         {
            log.Debug("OBSOLETE -- Call to 3 parameter form of RemoveExistingName");
         }
         RemoveExistingName(generatedName);
      }

      /// <summary>
      /// Remove an existing name from the list of existing names.
      /// </summary>
      /// <param name="name">The name to remove.</param>
      public void RemoveExistingName(string name)
      {
         // The reported parameter name is "generatedName", not "name".
         if (name == null)
            throw new ArgumentNullException("generatedName");

         if (existingNames.Contains(name))
         {
            existingNames.Remove(name);
         }
      }


      /// <summary>
      /// Checks whether or not a certain name is already in use.
      /// </summary>
      /// <param name="name">The name to check.</param>
      /// <returns>True if the name already exists, otherwise returns false.</returns>

      public bool IsNameExisting(string name)
      {
         return existingNames.Contains(name);
      }
   }
}
