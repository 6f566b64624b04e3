/*
 * Joins a StringCollection's items into one string separated by Environment.NewLine.
 */
using System.Collections.Specialized;
using System.Text;

namespace Elvizo.IXNEDEX.Core.ExtensionMethods
{
    public static class StringCollectionExtensions
    {
        public static string Concatenate( this StringCollection collection )
        {
            // Null and empty collections both give string.Empty; for example, "a" and "b" give
            // "a", NewLine, "b", with no trailing separator.
            if ( collection == null || collection.Count == 0 )
            {
                return string.Empty;
            }
            var builder = new StringBuilder( collection[ 0 ] );
            for ( int i = 1 ; i < collection.Count ; i++ )
            {
                builder.Append( System.Environment.NewLine ).Append( collection[ i ] );
            }
            return builder.ToString();
        }
    }
}
