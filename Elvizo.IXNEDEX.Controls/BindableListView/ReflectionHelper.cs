/*
 * Reads a named public property from an object by reflection and returns its value as text, or
 * null when no such property exists or it holds null.
 */
using System.Reflection;

namespace Elvizo.IXNEDEX.Controls.BindableListView
{
    class ReflectionHelper
    {
        public static string GetProperty(object obj, string propName)
        {
            string result = null;
            // The lookup uses the runtime type, so a property declared only on a subclass is still
            // found; a null obj throws here.
            var propInfo = obj.GetType().GetProperty(propName);
            if (propInfo != null)
            {
                object value = propInfo.GetValue(obj, null);
                if (value != null)
                {
                    result = value.ToString();
                }
            }
            return result;
        }
    }
}
