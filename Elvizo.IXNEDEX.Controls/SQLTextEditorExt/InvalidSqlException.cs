using System;
using System.Text;

namespace Elvizo.IXNEDEX.Controls.SQLTextEditorExt
{
    /// <summary>
    /// Represents an exception due to improperly formatted SQL.
    /// </summary>
    public abstract class InvalidSqlException : System.ApplicationException
    {
        /// <summary>
        /// Creates the exception.
        /// </summary>
        public InvalidSqlException() : this(string.Empty) { }

        /// <summary>
        /// Creates the exception and adds the found item.
        /// </summary>
        /// <param name="foundItem">SQL element that caused the error.</param>
        public InvalidSqlException(string foundItem)
        {
            this.foundItem = foundItem;
        }

        string message = null;
        protected string resourceString = null;
        protected string foundItem = null;

        /// <summary>
        /// This property overrides Exception.Message, so code that reads the
        /// base Message sees this text.
        /// </summary>
        public override string Message
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                // The found item is wrapped in single quotes, so "delete" is shown as 'delete' in
                // the message.
                string quotedItem = "'" + foundItem + "'";
                try
                {
                    // If resourceString has no placeholder, the text comes back unchanged. A
                    // malformed format string or a null resource falls into the catch instead.
                    builder.AppendFormat(resourceString, quotedItem);
                    message = builder.ToString();
                }
                catch
                {
                    // The raw resource text is returned when formatting fails, so the caller still
                    // gets a message.
                    message = resourceString;
                }

                return message;
            }
        }
    }

    /// <summary>
    /// Represents an exception due to the SQL being empty or null.
    /// </summary>
    public class NoSqlException : InvalidSqlException
    {
        /// <summary>
        /// Creates an instance of the NoSqlException.
        /// </summary>
        public NoSqlException()
        {
            // This uses the same text as a missing select verb, not NoSqlStatementError.
            resourceString = SQLEditorStrings.NoSelectSQLError1;
        }
    }

    /// <summary>
    /// Represents an exception due to the SQL statement couldn't finding the select verb.
    /// </summary>
    public class NoSelectSqlException : InvalidSqlException
    {
        /// <summary>
        /// Creates the instance of the NoSelectSqlException.
        /// </summary>
        /// <param name="foundItem">SQL element that didn't have a 
        /// select verb.
        /// <para>An exclamation point is used to show a missing
        /// operator.</para>
        /// </param>
        public NoSelectSqlException(string foundItem)
            : base(foundItem)
        {
            // An empty found item selects the message variant that has no placeholder. Any other
            // value selects the variant that shows the item. The same rule is used in each
            // subclass below.
            if (foundItem == string.Empty)
            {
                resourceString = SQLEditorStrings.NoSelectSQLError1;
            }
            else
            {
                resourceString = SQLEditorStrings.NoSelectSQLError2;
            }
        }
    }

    /// <summary>
    /// Represents an exception due to the SQL statement containing
    /// no select fields.
    /// </summary>
    public class NoFieldsSqlException : InvalidSqlException
    {
        /// <summary>
        /// Creates the instance of the NoFieldsSqlException.
        /// </summary>
        /// <param name="foundItem">SQL element that caused the error.
        /// <para>An exclamation point is used to show that no columns was found
        /// and the from is first.</para>
        /// </param>
        public NoFieldsSqlException(string foundItem)
            : base(foundItem)
        {
            if (foundItem == string.Empty)
            {
                resourceString = SQLEditorStrings.NoFieldsSQLError1;
            }
            else
            {
                resourceString = SQLEditorStrings.NoFieldsSQLError2;
            }
        }
    }

    /// <summary>
    /// Represents an exception due to the SQL statement not containing a 
    /// from verb.
    /// </summary>
    public class NoFromSqlException : InvalidSqlException
    {
        /// <summary>
        /// Creates the instance of the NoFromSqlException.
        /// </summary>
        /// <param name="foundItem">SQL element that caused the error.
        /// <para>An exclamation point is used to show that no table name was found.</para>
        /// </param>
        public NoFromSqlException(string foundItem)
            : base(foundItem)
        {
            if (foundItem == string.Empty)
            {
                resourceString = SQLEditorStrings.NoFromSQLError1;
            }
            else
            {
                resourceString = SQLEditorStrings.NoFromSQLError2;
            }
        }
    }

    /// <summary>
    /// Represents an exception due to the SQL statement not containing a valid 
    /// table name.
    /// </summary>
    public class NoTableSqlException : InvalidSqlException
    {
        /// <summary>
        /// Creates the instance of the NoTableSqlException.
        /// </summary>
        /// <param name="foundItem">SQL element that caused the error.
        /// <para>An exclamation point is used to show the missing
        /// table name.</para>
        /// </param>
        public NoTableSqlException(string foundItem)
            : base(foundItem)
        {
            if (foundItem == string.Empty)
            {
                resourceString = SQLEditorStrings.NoTableSQLError1;
            }
            else
            {
                resourceString = SQLEditorStrings.NoTableSQLError2;
            }
        }
    }

    /// <summary>
    /// Represents an exception due to the SQL statement not containing a 
    /// where verb in a statement that needs it.
    /// </summary>
    /// <remarks>
    /// Inserts, deletes and updates statements require a where clause.  An
    /// exception to this rule is that is you specify an empty where clause, you
    /// will not get an exception.
    /// </remarks>
    public class NoWhereSqlException : InvalidSqlException
    {
        /// <summary>
        /// Creates the instance of the NoWhereSqlException.
        /// </summary>
        /// <param name="foundItem">SQL element that caused the error.
        /// <para>An exclamation point is used to show the missing
        /// where verb.</para>
        /// </param>
        public NoWhereSqlException(string foundItem)
            : base(foundItem)
        {
            if (foundItem == string.Empty)
            {
                resourceString = SQLEditorStrings.NoWhereSQLError1;
            }
            else
            {
                resourceString = SQLEditorStrings.NoWhereSQLError2;
            }

        }
    }
}
