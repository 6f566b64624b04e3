/*
 * Holds an event type's name and filter array, and ToString gives a readable summary of both.
 */
using System.Text;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// This class is the .NET DataType mapping for event type in the SharedRepository schema.
	/// </summary>
	public class EventType   
	{
		private Filter[] filtersField;
		
		private string nameField;


		public EventType()
		{
		}

        /// <remarks/>
        public Filter[] filters {
            get {
                return this.filtersField;
            }
            set {
                this.filtersField = value;
            }
        }
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public override string ToString()
        {
    		// A null name starts an empty builder.
    		StringBuilder	s = new StringBuilder(this.nameField);

            // The bracketed part appears only when at least one filter exists.
            if (this.filtersField != null && this.filtersField.Length > 0)
            {
                s.Append(" (");
                foreach (Filter f in this.filters)
                {
                    // Each expression is followed by a space, so name 'Update' with expressions
                    // 'a>1' and 'b<2' gives 'Update (a>1 b<2 )'.
                    s.Append(f.filterExpression + " ");
                }
                s.Append(")");
            }

            return s.ToString();
        }
	}
}
