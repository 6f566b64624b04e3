/*
 * Builds an error dialog in code: an icon, the message, OK and Details buttons, and a hidden
 * details box. The box is filled from an exception chain or a list of messages. Both public
 * constructors turn their input into one details string for the private constructor, which places
 * every control at fixed pixel positions. The Details button toggles the box and grows or shrinks
 * the window around it.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls;
using Elvizo.IXNEDEX.Utilities;

namespace Elvizo.IXNEDEX.CM
{
	/// <summary>
	/// An error report: the message, an OK button, and a Details button that shows or hides the
	/// details (each exception of the chain, or each message).
	/// </summary>
	internal class ExceptionForm : ThemeForm
	{
		private const string ERROR = "Elvizo.IXNEDEX.CM.Resources.Images.error.png";

		private readonly System.Windows.Forms.TextBox detailsText = new System.Windows.Forms.TextBox();

		public ExceptionForm(string text, Exception exception)
			: this(text, Describe(exception))
		{
		}

		public ExceptionForm(string text, StringCollection messages)
			: this(text, Describe(messages))
		{
		}

		private ExceptionForm(string text, string details)
		{
			Text = Application.ProductName;
			Icon = ImageManager.GetAppIcon();
			FormBorderStyle = FormBorderStyle.Sizable;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(480, 140);

			var icon = new PictureBox { Location = new Point(16, 16), Size = new Size(32, 32),
				Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ERROR)) };
			var messageText = new System.Windows.Forms.TextBox { Name = "messageText", Text = text ?? string.Empty,
				Multiline = true, ReadOnly = true, BorderStyle = BorderStyle.None, BackColor = BackColor,
				Location = new Point(64, 16), Size = new Size(400, 70), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			var okButton = new System.Windows.Forms.Button { Name = "okButton", Text = MessageBoxResource.OK,
				Location = new Point(304, 100), Size = new Size(75, 25), Anchor = AnchorStyles.Top | AnchorStyles.Right };
			var detailsButton = new System.Windows.Forms.Button { Name = "detailsButton", Text = MessageBoxResource.Details,
				Location = new Point(389, 100), Size = new Size(75, 25), Anchor = AnchorStyles.Top | AnchorStyles.Right };
			detailsText.Name = "detailsText";
			detailsText.Text = details;
			detailsText.Multiline = true;
			detailsText.ReadOnly = true;
			detailsText.ScrollBars = ScrollBars.Both;
			detailsText.WordWrap = false;
			// The box starts at y = 140, exactly the collapsed client height, so it lies just
			// below the buttons and is hidden until expanded.
			detailsText.Location = new Point(16, 140);
			detailsText.Size = new Size(448, 200);
			detailsText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			detailsText.Visible = false;

			// OK's DialogResult closes the dialog when it is shown modally.
			okButton.DialogResult = DialogResult.OK;
			detailsButton.Click += delegate { ShowDetails(!detailsText.Visible); };
			AcceptButton = okButton;
			// Enter and Esc both press OK.
			CancelButton = okButton;
			Controls.AddRange(new Control[] { icon, messageText, okButton, detailsButton, detailsText });
		}

		private void ShowDetails(bool show)
		{
			detailsText.Visible = show;
			// Expanded height 356 = 140 above the box + 200 box + 16 margin below, matching the
			// left and right margins of 16.
			ClientSize = new Size(ClientSize.Width, show ? 356 : 140);
		}

		private static string Describe(Exception exception)
		{
			var details = new StringBuilder();
			// The chain is walked from the outermost exception inward, one block per exception,
			// separated by blank lines.
			for (Exception e = exception; e != null; e = e.InnerException)
			{
				details.AppendLine(MessageBoxResource.ExptionSource + e.GetType().FullName);
				details.AppendLine(MessageBoxResource.ExceptionStart + e.Message);
				var soapException = e as SoapException;
				// A SOAP fault's detail element text is added when the server sent one.
				if (soapException != null && soapException.Detail != null)
					details.AppendLine(MessageBoxResource.ExceptionFromWebService + ": " + soapException.Detail.InnerText);
				details.AppendLine(MessageBoxResource.StackTrace + e.StackTrace);
				details.AppendLine();
			}
			// With a null exception the loop never runs and only the end marker remains.
			return details.Append(MessageBoxResource.ExceptionEnd).ToString();
		}

		private static string Describe(StringCollection messages)
		{
			var details = new StringBuilder();
			// Null and empty message lists both yield only the end marker.
			if (messages != null)
				foreach (string message in messages)
					details.AppendLine(message);
			return details.Append(MessageBoxResource.ExceptionEnd).ToString();
		}
	}
}
