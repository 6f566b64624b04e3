using System;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Custom EventArgs class for holding data relevant to the new journalling selection made.
	/// </summary>
	public class FixedRecordEventArgs : EventArgs 
	{
		private SelectionColumn column;
		/// <summary>
		/// This holds the enum name as text, for example "SelectionMoving".
		/// </summary>
		private string selectionState;

		public SelectionColumn ColumnData
		{
			get{ return this.column;}
			set{ this.column = value;}
		}

        public string SelectionState
        {
            get { return this.selectionState; }
            set { this.selectionState = value; }
        }

		/// <summary>
		/// Carries the selected column and the name of the SelectionState that produced it.
		/// </summary>
		public FixedRecordEventArgs(SelectionColumn column, string selectionState)
		{
			this.column = column;
			this.selectionState = selectionState;
		}
	}
}
