using System;

namespace Elvizo.IXNEDEX.SAL.Mapping.Data
{
	/// <summary>
	/// Our simple attribute class that will be attached to properties to signify that their names should be mapped.	
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple=false)]
	public class NameMappingAttribute : System.Attribute
	{
		// Our private name...
		private String name = String.Empty;
		
		/// <summary>
		/// Gets the name mapped for this property.
		/// </summary>
		public String Name
		{
			get
			{
				return name;
			}
		}

		/// <summary>
		/// Constructor with all needed values.
		/// </summary>
		/// <param name="newName">The new name for this property.</param>
		public NameMappingAttribute(String newName)
		{
			// Make sure we didn't get a null parameter...
			if(newName == null)
				throw new ArgumentNullException("newName");

			// Set the new name...
			this.name = newName;
		}
	}
}
