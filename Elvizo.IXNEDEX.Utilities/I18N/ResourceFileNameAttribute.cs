/*
 * Assembly-level attribute naming the resource base name that ResourceManagerMap reads when it
 * builds a resource manager for objects from that assembly.
 */
using System;

namespace Elvizo.IXNEDEX.Utilities.I18N
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ResourceFileNameAttribute : Attribute
	{		
        public string ResourceFileName
		{
			get { return resourceFile;  }
			set { resourceFile = value; }
		}

        public ResourceFileNameAttribute(string resourceFileName)
		{
            // An empty string is rejected too, also as ArgumentNullException. The ResourceFileName
            // setter stores any value without this check.
            if (resourceFileName == null || resourceFileName == string.Empty)
                throw new ArgumentNullException("resourceFileName");

            resourceFile = resourceFileName;
		}

		private string resourceFile = string.Empty;
	}
}
