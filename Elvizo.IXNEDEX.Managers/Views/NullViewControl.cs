using Elvizo.IXNEDEX.Controls;
using System;

namespace Elvizo.IXNEDEX.Managers.Views
{
	public partial class NullViewControl : UserControl
	{
		private const string ASSEMBLY_NULL = "The assembly came back null.\nAssembly: {0}\nMessage: {1}\nStacktrace: {2}";

		/// <summary>
		/// Gets/Sets the error message that is displayed.
		/// </summary>
		public string Message
		{
			get
			{
				return textEditor.Text;
			}
			set
			{
				textEditor.Text = value;
			}
		}

		/// <summary>
		/// Create a null view control that will display the given exception
		/// </summary>
		/// <param name="e"></param>
		public NullViewControl(Exception e)
		{
			// InitializeComponent must run first because Message writes to textEditor.
			InitializeComponent();
			InitializeException(e);
		}

		/// <summary>
		/// Create a null view control without a message.
		/// </summary>
		public NullViewControl()
		{
			InitializeComponent();
		}

		#region private methods

		private void InitializeException(Exception exception)
		{
			// Exception.ToString includes the type, message, inner exceptions and stack trace, all
			// shown in the read-only editor.
			Message = exception.ToString();
		}
		#endregion


	}
}
