using System;

namespace Elvizo.IXNEDEX.SAL.Mapping.Data
{
	/// <summary>
	/// This attribute is applied to classes that need a specialized conversion to an object of the same name, but in a different namespace.
	/// 
	/// This technique should ONLY be used when the way that the ObjectMapper class uses reflection to perform a conversion does not
	/// yield the proper results.
	/// 
	/// We are adding this technique to the ObjectMapper class to make it fully extensible - this attribute is recommended because it is
	/// easy for a developer to simply apply the attribute, and then change the way the ObjectMapper handles this class by simply compiling
	/// the ObjectMapper and copying the new version into the target directory.
	/// 
	/// This class will be applied to classes in a major numbered assembly context.  For example, applying it to the WebServices will
	/// make it standard for version 1.0.
	/// 
	/// This attribute may also be applied many times over to various classes.  For example, if there were a new namespace added to
	/// provide support for different web service implementations, then this attribute may be applied multiple times on a class to provide
	/// alternate conversion methods for different implementations.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
	public class SpecializedConverterAttribute : System.Attribute
	{
		// Our namespace for conversion to and from.
		private String ns = string.Empty;
		
		/// <summary>
		/// The namespace that this conversion is to take place in.
		/// </summary>
		public String Namespace
		{
			get
			{
				return ns;
			}
		}

		// The method name that will do the conversion.
		private String converter = string.Empty;
		
		/// <summary>
		/// The method name that contains the custom converter for this class.
		/// </summary>
		public String ConverterName
		{
			get
			{
				return converter;
			}
		}

		/// <summary>
		/// Main constructor, sets all fully needed parameters.  No null values are allowed.
		/// </summary>
		/// <param name="specializedNamespace"></param>
		/// <param name="converterName"></param>
		public SpecializedConverterAttribute(String specializedNamespace, String converterName)
		{
			// An empty string is rejected the same way as null, and both raise
			// ArgumentNullException.
			if(specializedNamespace == null || specializedNamespace == String.Empty)
				throw new System.ArgumentNullException("specializedNamespace");

			if(converterName == null || converterName == String.Empty)
				throw new System.ArgumentNullException("converterName");

			// Set the Namespace...
			this.ns = specializedNamespace;

			// Set the converter...
			this.converter = converterName;
		}
	}
}
