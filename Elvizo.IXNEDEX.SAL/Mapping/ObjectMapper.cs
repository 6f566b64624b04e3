using System;
using System.Collections;
using System.Reflection;

using log4net;

using Elvizo.IXNEDEX.Core.ExtensionMethods;
using Elvizo.IXNEDEX.SAL.Mapping.Data;
using Elvizo.IXNEDEX.SAL.Mapping.Data.Generation;
using Elvizo.IXNEDEX.SAL.Mapping.Filtering;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

namespace Elvizo.IXNEDEX.SAL.Mapping
{
	
	public partial class ObjectMapper
	{  
		// The list of data generators that we will employ to pull data from objects.
		private IDataGenerator[] dataGenerators = null;
        
		/// <summary>
		/// The collection of IDataGenerators to be used when extracting data from objects.
		/// </summary>
		public IDataGenerator[] DataGenerators
		{
			get
			{
				return dataGenerators;
			}

			set
			{
				dataGenerators = value;
			}
		}

        /// <summary>
        /// This is the class name filter.
        /// </summary>
        public INameFilter NameFilter
        {
            get { return nameFilter; }
            set { nameFilter = value; }
        }

        // This is the class name filter.
        private INameFilter nameFilter = null;
        
		// A log4net logger instance...
		static readonly ILog log = LogManager.GetLogger(typeof(ObjectMapper));
	
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ObjectMapper()
		{
            log.Trace("Constructed");
		}
		
		/// <summary>
		/// Converts the given object to a SAL object.  If system properties have been passed in, then they are checked for translated types.
		/// </summary>
		/// <param name="o">The object to be converted.</param>
		/// <param name="wsNamespacePrefix">The entrance point for the conversion.</param>
		/// <returns>A proper SAL object.</returns>
		public Object Convert(Object o, String wsNamespacePrefix, String assemblyName)
		{
            log.Trace("Convert");

			// We will now convert the object to a stage manager object by passing it to our central conversion method which
			// also takes a map of objects that are being converted.
			return this.ConvertInternal(o, wsNamespacePrefix, assemblyName, new Hashtable());
		}

		/// <summary>
		/// Recursive worker for Convert. instanceMap maps each source object to its converted
		/// result, so an object reached twice (or through a cycle) yields the same converted
		/// instance.
		/// </summary>
		private Object ConvertInternal(Object o, String wsNamespacePrefix, String assemblyName, Hashtable instanceMap)
		{
			// Some quick error checking.
			if(wsNamespacePrefix == null)
				throw new System.ArgumentNullException("wsNamespacePrefix");

			wsNamespacePrefix.StartsWith("System");

            // A SchemaFieldType goes on unchanged; any other Field is first wrapped in
            // DataTypes.Field, so the wrapper's type name decides the target type and the wrapper
            // is the instanceMap key.
            if (o is SchemaFieldType)
                log.Trace("break here");
            else if (o is Field) // hack for now
				o = new DataTypes.Field((Field)o);

			// Our return...
			Object ret = null;

			// Do we have an object to convert?
			if(o != null)
			{
				// Have we already converted this object? If so, get the result from the cache and don't re-convert; this allows
				// for circular dependencies and avoids tons of memory overhead.
				if(instanceMap.Contains(o))
				{
					// Hashtable lookup uses the source object's Equals and GetHashCode, so two
					// equal but distinct sources share one converted result.
					ret = instanceMap[o];
				}
				// Otherwise...we will perform the conversion...
				else
				{
					bool foundSpecialized = false;

					// Get the type of the object we are converting...
					Type srcType = o.GetType();

					// We are first going to check for specialized converter classes first...this class will
					// perform properly the specialized conversions that are called for.
					Object[] attrs = srcType.GetCustomAttributes(typeof(SpecializedConverterAttribute), false);

					if(attrs != null && attrs.Length > 0)
					{
						foreach(Object attr in attrs)
						{
							SpecializedConverterAttribute attribute = attr as SpecializedConverterAttribute;
							
							// Only a converter registered for exactly this namespace prefix
							// counts; the comparison is an ordinal string match.
							if(attribute != null && attribute.Namespace == wsNamespacePrefix)
							{
								// Now we need to get the method that is the converter...
								String methodName = attribute.ConverterName;

								// Now get the member info...
								MethodInfo info = srcType.GetMethod(methodName);

								// GetMethod finds public methods only and throws
								// AmbiguousMatchException if the name is overloaded.
								if(info != null)
								{
									// OK, we can invoke it...
									ret = info.Invoke(o, new Object[] {o});

									foundSpecialized = true;

									break;
								}
								else
									log.DebugFormat("Couldn't find specified specialized converter '{0}' for object of type '{1}'", methodName, o.GetType().FullName);
							}
						}
					}

					// If we didn't find an specialized conversion...we will go ahead with a vanilla conversion...
					if(!foundSpecialized)
					{
						Type wsType = GetType(o, wsNamespacePrefix, assemblyName);

						if (wsType != null)
						{
							// Array element counts are kept: a source of 3 elements gives a target
							// array of length 3, each element converted recursively through the
							// same instanceMap.
							if (wsType.IsArray)  // must be an array of generic web service objects
							{
								Array result = Array.CreateInstance(wsType.GetElementType(), 0);
								if (o != null)
								{
									Array source = o as Array;
									result = Array.CreateInstance(wsType.GetElementType(), source.Length);
									for (int i = 0; i < source.Length; i++)
									{
										result.SetValue(ConvertInternal(source.GetValue(i), wsNamespacePrefix, assemblyName, instanceMap), i);
									}
								}
								ret = result;

							}
							else
							{
								// Create it and track the instance.
								ret = wsType.GetConstructor(Type.EmptyTypes).Invoke(new Object[] { });

								// Registered before copying properties so that a child pointing
								// back to o finds this partly filled instance instead of recursing
								// forever.
								instanceMap[o] = ret;

								// Copy the properties from the new object to the old object...
								CopyPropertiesToWS(o, ret, assemblyName, instanceMap);
							}
						}
						else
						{
							log.ErrorFormat("wsType is null for type {0}", GenTypeName(wsNamespacePrefix, o.GetType().Name, assemblyName)); 
						}
					}
					
					// Since some methods may modify the ret value, we need to make sure it gets updated in the map correctly.
					instanceMap[o] = ret;
				}
			}

			return ret;
		}

		/// <summary>
		/// Resolves the target type by trying, in order: the given prefix, the same with a
		/// capitalized first letter, then Elvizo.IXNEDEX.SAL, Elvizo.IXNEDEX.SAL.DataTypes and the
		/// PlugInSDK base namespace. Returns null if none load.
		/// </summary>
		private Type GetType(object o, string namespacePrefix, string assemblyName)
		{
			string origName = o.GetType().Name;
			// We will construct the type from the received namespace and assembly
			String typeToUse = GenTypeName(namespacePrefix, origName, assemblyName);

			// Get the type for the stage manager object, which we will use to construct the object...
			Type wsType = Type.GetType(typeToUse);
			 
			if (wsType == null)
			{ // we really shouldn't have to do this, but some of the jasper types may not *quite* match (1st letter upper case vs lower case)
				// Only retried when the first letter is lowercase; for example "port" becomes
				// "Port".
				if(Char.IsLower(origName[0]) == true)
				{
					typeToUse = GenTypeName(namespacePrefix, Capitalize(origName), assemblyName);
					// Get the type for the stage manager object, which we will use to construct the object...
					wsType = Type.GetType(typeToUse);
				}
			}

			if (wsType == null) // try again with the sal namespace
			{
				typeToUse = GenTypeName("Elvizo.IXNEDEX.SAL", origName, assemblyName);
				wsType = Type.GetType(typeToUse);
			}

			if(wsType == null) // try again with the sal namespace
			{
				typeToUse = GenTypeName("Elvizo.IXNEDEX.SAL.DataTypes", origName, assemblyName);
				wsType = Type.GetType(typeToUse);
			}

			if(wsType == null)
			{ // try again with the base namespace
				// This fallback ignores assemblyName and always looks in the fixed
				// PlugInSDK.Base.v5.0 assembly.
				typeToUse = GenTypeName("Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base", origName, @"PlugInSDK.Base.v5.0");
				wsType = Type.GetType(typeToUse);
			}

			if(wsType == null)
			{
				log.Warn("Could not resolve type in ObjectMapper: " + typeToUse);
			}


			return wsType;
		}

		/// <summary>
		/// With no filter the result is "prefix.Type, assembly", e.g. "A.B.Port, Proxies".
		/// </summary>
		private string GenTypeName(string namespacePrefix, string typeName, string assemblyName)
		{
			String typeToUse = String.Empty;

			// If we have a name filter, we have to let it filter, otherwise, we will use our default, which is namespace, name, assembly.
			if(nameFilter != null)
				typeToUse = this.nameFilter.GenTypeName(namespacePrefix, typeName, assemblyName);
			else
				typeToUse = String.Format("{0}.{1}, {2}", namespacePrefix, typeName, assemblyName);

			return typeToUse;
		}

		private string Capitalize(string val)
		{
			// Throws on an empty string because val[0] is read first; ToUpper uses the current
			// culture.
			return val[0].ToString().ToUpper() + ((val.Length > 1) ? val.Substring(1) : "");
		}

		/// <summary>
		/// Copies the properties from one object to another, if they exist in the new object.  The values should be converted automatically.
		/// </summary>
		/// <param name="oldObj">The source properties.</param>
		/// <param name="newObj">The destination properties.</param>
		private void CopyPropertiesToWS(Object oldObj, Object newObj, String assemblyName, Hashtable instanceMap)
		{            
			// Generate the data for the two objects...
			Hashtable oldData = GenerateHashedData(oldObj);
			// Fields are driven by the target's data, so source members with no counterpart are
			// simply dropped.
			Hashtable newData = GenerateHashedData(newObj);

			// Now we will iterate the data from the new object...
			foreach(Object key in newData.Keys)
			{
				// The source field is looked up by the exact name, then all lowercase, then with
				// the first letter capitalized, and the first one found is used.
				IDataField newField = (newData[key] as IDataField);
				
				// Move on if this failed...
				if(newField == null)
					continue;

				// Now we will look through our old data for pieces of data that match this...
				IDataField oldField = (oldData[newField.Name] as IDataField);

				// If this didn't work, try lower case...
				if(oldField == null)
					oldField = oldData[newField.Name.ToLower()] as IDataField;

				// Try now with the first letter capitalized...
				if(oldField == null)
					oldField = oldData[Capitalize(newField.Name)] as IDataField;

				// If we found the field we wanted, we will copy the properties...
				if(oldField != null)
				{
					CopyPropertyToWS(assemblyName, newField, newObj, oldObj, oldField, instanceMap);
				}
			}
		}

		/// <summary>
		/// Fills the hashtable with data from the given object using our data generators.
		/// </summary>
		/// <param name="o">The object to extract data from.</param>
		private Hashtable GenerateHashedData(Object o)
		{
			// The hashtable that will be returned...
			Hashtable ret = null;
			
			// Pass this onto our data generation classes...
			if(this.dataGenerators != null)
			{
				// Every generator whose CanGenerate is true runs, and the last one to run replaces
				// the earlier results, so the order of the array decides.
				foreach(IDataGenerator generator in dataGenerators)
				{
					if(generator.CanGenerate(o))
						ret = generator.GenerateDataFields(o);
				}
			}

			// If no data generator told us to return anything, we will create a hashtable used by default...
			if(ret == null)
				ret = new Hashtable();

			// Return the data back to the requester...
			return ret;
		}
	}
}
