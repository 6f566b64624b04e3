using System;
using System.Collections.Generic;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile;

namespace Elvizo.IXNEDEX.Common.Applications.Dataflow.Preview
{
	/// <summary>
	/// A view that shows preview records and lets the user pick a column.
	/// </summary>
	public interface IPreviewControl
	{
		bool ReadOnly { get; set; }
		void SelectColumn(PreviewColumn column);
	}

	/// <summary>
	/// The columns and records a record preview shows; setting either raises its changed event.
	/// </summary>
	public class PreviewData
	{
		private PreviewColumns previewColumns = new PreviewColumns();
		private List<PreviewRecord> previewRecords = new List<PreviewRecord>();

		public event EventHandler ColumnsChanged;
		public event EventHandler RecordsChanged;

		public PreviewColumns PreviewColumns
		{
			get { return previewColumns; }
			set
			{
				previewColumns = value;
				if (ColumnsChanged != null) ColumnsChanged(this, EventArgs.Empty);
			}
		}

		public List<PreviewRecord> PreviewRecords
		{
			get { return previewRecords; }
			set
			{
				previewRecords = value;
				if (RecordsChanged != null) RecordsChanged(this, EventArgs.Empty);
			}
		}
	}

	public class PreviewColumns : List<PreviewColumn>
	{
	}

	public class PreviewColumn
	{
		public string Name { get; set; }
	}

	/// <summary>
	/// A column of a fixed-width record; StartPosition is 1-based.
	/// </summary>
	public class PreviewFixColumn : PreviewColumn
	{
		public PreviewFixColumn(string name, int startPosition, int length)
		{
			Name = name;
			StartPosition = startPosition;
			Length = length;
		}

		public int StartPosition { get; set; }
		public int Length { get; set; }
	}

	/// <summary>
	/// A column of a delimited record; Position is 1-based.
	/// </summary>
	public class PreviewDelimitedColumn : PreviewColumn
	{
		public PreviewDelimitedColumn(string name, int position)
		{
			Name = name;
			Position = position;
		}

		public int Position { get; set; }
	}

	public class PreviewException : Exception
	{
		public PreviewException(string message) : base(message)
		{
		}
	}
}
