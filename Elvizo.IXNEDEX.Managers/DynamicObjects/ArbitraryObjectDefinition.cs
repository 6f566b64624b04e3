using System;

namespace Elvizo.IXNEDEX.Managers.DynamicObjects
{
    /// <summary>
    /// An implementation of the definition of the object that can be created 
    /// via dynamic instatiation.
    /// </summary>
    public class ArbitraryObjectDefinition : IDynamicObjectDefinition
    {
        private object obj;

        /// <summary>
        /// Creates a new instance of ArbitraryObjectDefinition
        /// <param name="o">Object for which to create a resource for</param>
        /// </summary>
        public ArbitraryObjectDefinition(object o)
        {
            // The wrapped object is required because both ClassName and AssemblyName read its
            // runtime type.
            if (o == null)
            {
                throw new ArgumentNullException("o");
            }
            obj = o;
        }

        /// <summary>
        /// Gets the fully qualified name of the class the object.
        /// </summary>
        /// <value>
        /// The name of the class.
        /// </value>
        public string ClassName
        {
            get { return obj.GetType().FullName; }
        }

        /// <summary>
        /// Gets the arguments for the object's constructor.
        /// </summary>
        /// <value>
        /// The constructor arguments.
        /// </value>
        public object[] ConstructorArguments
        {
            get
            {
                // Always empty, so recreating the type requires a parameterless constructor.
                object[] retVal = new Object[0];
                return retVal;
            }

        }
        /// <summary>
        /// Gets the fully qualified name of the assembly that contains the class to instantiate.
        /// </summary>
        /// <value>
        /// The name of the assembly.
        /// </value>
        public string AssemblyName
        {
            // Gives the simple assembly name only, without version or public key.
            get { return obj.GetType().Assembly.GetName().Name; }
        }
    }
}
