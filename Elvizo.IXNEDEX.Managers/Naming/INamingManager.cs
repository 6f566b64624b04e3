using System;

namespace Elvizo.IXNEDEX.Managers.Naming
{
    /// <summary>
    /// Manage the naming of things.  
    /// </summary>
    public interface INamingManager
    {
        /// <summary>
        /// <para>
        ///     Get a name using the API-defined Naming Format.
        /// </para>
        /// </summary>
        /// <param name="format">
        ///     Format of the name.  
        ///     Use "$$$$$" to indicate a number count will replace the $'s.  The legal formats are:
        ///     <list type="bullet">
        ///         <item>
        ///             <term>&lt;char&gt;</term>
        ///             <description>Represents a character</description>
        ///         </item>
        ///         <item>
        ///             <term>$:count:</term>
        ///             <description>Represents a <c>count</c> starting with count number of zeroes. A default count will be automatically inserted at the end of the name if the format does not already contain it. Example: $:5: will subside to 00001, 00002, and so on.</description>
        ///         </item>
        ///         <item>
        ///             <term>$</term>
        ///             <description>Represents a shorthand count. Example: $ will subside to 1, 2, 3, and so on.</description>
        ///         </item>
        ///         <item>
        ///             <term>*</term>
        ///             <description>Represents one or more blanks. Example: cold*water will subside to cold&lt;space&gt;water.</description>
        ///         </item>
        ///         <item>
        ///             <term>#:n:</term>
        ///             <description>A sequence number with <c>n</c> number of zeroes to prepend. Starts with 1. Example: #:1: will subside to 000001, 000002, and so on.</description>
        ///         </item>
        ///         <item>
        ///             <term>#</term>
        ///             <description>Represents a single sequence number. Starts with 1. Example: 5k# will subside to 5k1, 5k2, and so on.</description>
        ///         </item>
        ///         <item>
        ///             <term><c>&lt;userid&gt;</c></term>
        ///             <description>Represents the login name of the user running the application.</description>
        ///         </item>
        ///         <item>
        ///             <term><c>&lt;username&gt;</c></term>
        ///             <description>Represents the full name of the user running the application.</description>
        ///         </item>
        ///         <item>
        ///             <term><c>&lt;sitename&gt;</c></term>
        ///             <description>Represents the enterprise site abbreviation.</description>
        ///         </item>
        ///         <item>
        ///             <term><c>&lt;filename&gt;</c></term>
        ///             <description>Represents the file name of the file.</description>
        ///         </item>
        ///         <item>
        ///             <term><c>&lt;ATTRIBUTE[:s[:l[:r]]]&gt;</c></term>
        ///             <description>
        ///             	Represents any object attribute composed of any combination of uppercase letters, lowercase letters, digits, apostrophes (&#39;) and underscores (_). Example:
        ///             	<list type="bullet">
        ///             		<item>
        ///             			UNITID:3 obtains the 3rd character to 4th character of the attribute UNITID.</item>
        ///             		<item>
        ///             			UNITID::4 obtains the first character of the UNITID but left justifies it and pads the right with blanks to produce a 4 character return.</item>
        ///             	</list>
        ///             </description>
        ///         </item>
        ///     </list> 
        /// </param>
        /// <param name="thing">Object the name is being applied to.  This is defined
        /// by the dialect author.  For example, checks only need an <see cref="IObjectID"/>
        /// object whereas reports may need more.</param>
        /// <returns>Full name returned by the dialect.</returns>
        /// <remarks>
        ///     Each plug-in object implements a way to name information about 
        ///     objects on and off frame.  See 
        ///     <see cref="IInternalCheck"/> and 
        ///     <see cref="IIndividualCheck"/> for examples.
        ///     You should
        ///     consult with the dialect author about the exact properties available
        ///     to construct an algorithm string.
        /// </remarks>
        string GetName(string format, object thing);

        /// <summary>
        /// <para>
        ///     Add an existing name to the dialect.  Ensures that the dialect
        ///     does not return a name that already exists.
        /// </para>
        /// </summary>
        /// <param name="s">Name to add.</param>
        void AddExistingName(string s);
        
        /// <summary>
        /// Removes an existing name from the dialect.
        /// </summary>
        /// <param name="name">Name to remove.</param>
        void RemoveExistingName(string name);
    }
}
