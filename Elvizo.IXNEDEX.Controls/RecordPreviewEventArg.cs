/*
 * Carries the column and a selection-state string for the ColumnSelected event. It also declares
 * the delegate type for handlers of that event.
 */
using System;
using Elvizo.IXNEDEX.Common.Applications.Dataflow.Preview;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for RecordPreviewEventArg.
	/// </summary>
	public class RecordPreviewEventArg : EventArgs	
	{
		private PreviewColumn column;
		/// <summary>
		/// The meaning of the text is up to whoever raises the event; nothing here checks it.
		/// </summary>
		private string selectionState; 
		
		public PreviewColumn Column
		{
			get { return column; }
			set { column = value; }
		}
		public string SelectionState
		{
			get { return selectionState; }
			set { selectionState = value; }
		}
		/// <summary>
		/// Both values are stored as given, and either may be null.
		/// </summary>
		public RecordPreviewEventArg(PreviewColumn column,string selectionState)
		{
			this.column = column;
			this.selectionState = selectionState;
		}
	}

	/// <summary>
	/// PreviewControl.ColumnSelected uses this signature, which receives the control as sender.
	/// </summary>
	public delegate void ColumnSelectedEventHandler(object sender, RecordPreviewEventArg e);
}
