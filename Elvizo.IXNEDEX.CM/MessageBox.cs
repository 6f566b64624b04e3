using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls;
using Button = Elvizo.IXNEDEX.Controls.Button;
using System.Reflection;
using Elvizo.IXNEDEX.Utilities;
using Microsoft.VisualBasic;
using System.Text;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using System.Web.Services.Protocols;
using System.Collections.Specialized;

namespace Elvizo.IXNEDEX.CM
{

	/// <summary>
	/// Each static Show call builds a new instance, shows it modally and returns the button
	/// pressed, so the layout fields start from their defaults on every call.
	/// </summary>
	public class MessageBox
	{
		// Y position of the message text.
		private const int labelMinHeight = 20;

		// Maximum width used to measure the message text.
		private const int messageBoxlabelWidth = 750;

		private int labelX;
		/// <summary>
		/// These stay at 20 and 16 when the text is empty, so an empty message gives a client
		/// height of 100 (20 + formHeight).
		/// </summary>
		private int labelHeight = 20;
		private int labelWidth = 16;
		/// <summary>
		/// This is the height added below the text for the button row. Buttons sit buttonY (40)
		/// above the bottom edge.
		/// </summary>
		private int formHeight = 80;
		private int formWidth;

		// Used to set the icon offset from form edge.
		private int iconX = 16;

		// Used to set the Y position of each button and the height of the form.
		private int buttonY = 40;

		// Used to set the gap between buttons.
		private int buttonGap = 6;

		// Keeps track of the largest button width.
		private int largestButtonWidth;

		// Used to locate the buttons and to know which buttons to add.
		private ArrayList buttonsArray = new ArrayList();

		// Message box text and caption passed
		private string mbText;
		private string mbCaption;

		// Used to prevent the form from messing up the default button locatoins. The activate event is register within the form.
		private bool activated;

		// Full string resource list
		private string OK     = Elvizo.IXNEDEX.CM.MessageBoxResource.OK;
		private string CANCEL = Elvizo.IXNEDEX.CM.MessageBoxResource.Cancel;
		private string RETRY  = Elvizo.IXNEDEX.CM.MessageBoxResource.Retry;
		private string YES    = Elvizo.IXNEDEX.CM.MessageBoxResource.Yes;
		private string NO     = Elvizo.IXNEDEX.CM.MessageBoxResource.No;
		private string ABORT  = Elvizo.IXNEDEX.CM.MessageBoxResource.Abort;
		private string IGNORE = Elvizo.IXNEDEX.CM.MessageBoxResource.Ignore;
		private string YESTOALL = Elvizo.IXNEDEX.CM.MessageBoxResource.YesToAll;
		private string NOTOALL = MessageBoxResource.NoToAll;
		private string HELP     = Elvizo.IXNEDEX.CM.MessageBoxResource.Help;
		private string DEFAULT_CAPTION = Elvizo.IXNEDEX.CM.MessageBoxResource.Caption;
        private string DETAIL = MessageBoxResource.Details;

        // Message box images.
        private const string ASTERISK    = "Elvizo.IXNEDEX.CM.Resources.Images.asterisk.png";
		private const string ERROR       = "Elvizo.IXNEDEX.CM.Resources.Images.error.png";
		private const string HAND        = "Elvizo.IXNEDEX.CM.Resources.Images.hand.png";
		private const string INFORMATION = "Elvizo.IXNEDEX.CM.Resources.Images.information.png";
		private const string QUESTION    = "Elvizo.IXNEDEX.CM.Resources.Images.question.png";
		private const string STOP        = "Elvizo.IXNEDEX.CM.Resources.Images.stop.png";
		private const string WARNING     = "Elvizo.IXNEDEX.CM.Resources.Images.warning.png";
		private const string EXCLAMATION = "Elvizo.IXNEDEX.CM.Resources.Images.warning.png";

        /// <summary>
        /// Both phrases are matched case-sensitively against each message in the InnerException
        /// chain.
        /// </summary>
        private const string AccessDeniedMsg = "Access denied";
        private const string AccessIsDeniedMsg = "Access is denied";
        /// <summary>
        /// The entity type name is whatever follows this marker, up to the next comma.
        /// </summary>
        private const string EntityTypeMsg = "type=";

		// Constructor.
		public MessageBox() { }
	    
		/// <summary>
		/// This holds the most recently shown instance. button_Click and OnFormClosed record the
		/// result through this field, not through this.
		/// </summary>
		private static MessageBox            msgbox;
		private MessageResult                messageResult = new MessageResult();

		private MessageButtons               messageButtons = new MessageButtons();
		private MessageIcon                  messageIcon = new MessageIcon();
		private MessageDefaultButton         messageDefaultButton = new MessageDefaultButton();

		private MessageBoxForm msgForm;

		public static MessageResult Show(string text) 
		{
			return Show(text, null, MessageButtons.OK, MessageIcon.None, MessageDefaultButton.Button1);
		}
     
		public static MessageResult Show(string text, string caption)
		{
			return Show(text, caption, MessageButtons.OK, MessageIcon.None, MessageDefaultButton.Button1);
		}
     
		public static MessageResult Show(string text, string caption, MessageButtons buttons)
		{
			return Show(text, caption, buttons, MessageIcon.None, MessageDefaultButton.Button1);
		}
     
		public static MessageResult Show(string text, string caption, MessageButtons buttons, MessageIcon icons)
		{
			return Show(text, caption, buttons, icons, MessageDefaultButton.Button1);
		}
     
		/// <summary>
		/// Mismatched \n and \r may cause the formtting issue.
		/// This may cause by mixed used of Windows and Linux which use different line terminator.
		/// The line terminator is called EOLN or EOL which stands for End-Of-Line.
		/// Windows use \r\n. UNIX and System V use \n. Mac use \r.
		/// The fix current calls ReplaceChar() to ensure the proper line terminator is in
		/// the string.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="caption"></param>
		/// <param name="buttons"></param>
		/// <param name="icons"></param>
		/// <param name="defaultbutton"></param>
		/// <returns></returns>
		public static MessageResult Show(string text, string caption, MessageButtons buttons, MessageIcon icons, MessageDefaultButton defaultbutton)
		{       
			msgbox = new MessageBox();

			msgbox.msgForm = new MessageBoxForm();

            // text must not be null. Only the literal two-character sequences backslash-n,
            // backslash-r and backslash-t become real control characters. For example, "a\nb"
            // written with a real backslash becomes "a", a line break, then "b".
            if (text.IndexOf("\\n") > -1 ||
                text.IndexOf("\\r") > -1 ||
                text.IndexOf("\\t") > -1)
            {
                text = MessageBox.ReplaceChar(text, "\\n");
                text = MessageBox.ReplaceChar(text, "\\r");
                text = MessageBox.ReplaceChar(text, "\\t");
            }
			msgbox.mbText = text;
			msgbox.mbCaption = caption;
			msgbox.messageButtons = buttons;
			msgbox.messageIcon = icons;
			msgbox.messageDefaultButton = defaultbutton;

			msgbox.CreateMsgbox();

			// This stays 0, which matches no MessageResult member, if the form closes without a
			// button click and its DialogResult is not Cancel.
			return msgbox.messageResult;
		}
     
		public static MessageResult Show(string text, string caption, MessageButtons buttons, MessageIcon icons, 
										 MessageDefaultButton defaultbutton, MessageBoxOptions options)
		{
			return Show(text, caption, buttons, icons, defaultbutton);
		}

        /// <summary>
        /// Displays a message box based on a validation result.
        /// </summary>
        /// <param name="result">The validation result.</param>
        /// <param name="caption">The caption for the validation result.</param>
        public static MessageResult Show(IValidationResult result, string caption)
        {
			// Each message is followed by a line break, so ["A", "B"] gives "A", break, "B",
			// break.
			StringBuilder message = new StringBuilder();
            foreach (string msg in result.Messages) message.Append(msg + Environment.NewLine);
            return Show(message.ToString(), caption, MessageButtons.OK, MessageIcon.Error, MessageDefaultButton.Button1);
        }
		//
		//		ExceptionForm class will used by ShowError
		//
		/// <summary>
		///  This static method will a display a MessageBox with the error
		///  icon.error icon.
		/// </summary>
		public static MessageResult ShowError(string text)
		{
			return Show(text, null, MessageButtons.OK, MessageIcon.Error);
		}

		/// <summary>
		///  This static method will a display a MessageBox with the exception
		///  information.The exception information could be called
		///  like a string.
		/// </summary>
		public static MessageResult ShowError(string text, Exception exception)
		{
            // An access-denied message anywhere in the chain wins, then a SOAP fault's text, and
            // only then the full exception form. In the first two cases the text argument is not
            // shown. exception must not be null.
            string msg = GetAccessDeniedMessage(exception);
		    if (string.IsNullOrEmpty(msg))
		    {
		        string message = GetServerExceptionMessage(exception);
                if (message == null)
                    return DisplayExceptionForm(new ExceptionForm(text, exception));
                else
                    return ShowError(message);
		    }

            return ShowAccessDeniedError(msg);
		}
        /// <summary>
        /// This static method will a display a MessageBox with the Access denied
        /// message and the type name.
        /// </summary>
        private static MessageResult ShowAccessDeniedError(string msg)
        {
            string type = string.Empty;
            // The first comma-separated part containing "type=" supplies the name. For example,
            // "Access denied, type=Order, id=5" gives "Order". An empty remainder falls back to
            // the generic text.
            foreach (string split in msg.Split(','))
            {
                if (split.Contains(EntityTypeMsg))
                {
                    int startIndex = split.IndexOf(EntityTypeMsg, StringComparison.Ordinal) + EntityTypeMsg.Length;
                    type = split.Substring(startIndex);
                    break;
                }
            }
            if (string.IsNullOrEmpty(type))
                msg = MessageBoxResource.AccessDeniedMsg;
            else
                msg = string.Format(Elvizo.IXNEDEX.CM.MessageBoxResource.AccessDeniedForTypeMsg, type);
            return ShowError(msg);
        }
        /// <summary>
        /// This static method will return a message from an exception
        /// </summary>
        private static string GetAccessDeniedMessage(Exception exception)
        {
            // Returns the whole message of the outermost exception that mentions access denial.
            // Returns an empty string when nothing in the chain does.
            string msg = string.Empty;
            string exceptionMsg = exception.Message;
            if (exceptionMsg.Contains(AccessDeniedMsg) || exceptionMsg.Contains(AccessIsDeniedMsg))
                msg = exceptionMsg;
            else
            {
                Exception innerException = exception.InnerException;
                if (innerException != null)
                    return GetAccessDeniedMessage(innerException);
            }
            return msg;
        }

        /// <summary>
        /// Returns null for anything but a SoapException, and for a message without a colon.
        /// Otherwise returns the trimmed text after the first colon, so "Server: Item locked" gives
        /// "Item locked". A trailing colon gives "" rather than null, which routes to
        /// ShowError(string) instead of the exception form.
        /// </summary>
        private static string GetServerExceptionMessage(Exception exception)
        {
            if (!(exception is SoapException))
                return null;

            string message = null;
            SoapException webServiceException = exception as SoapException;
            int colonPos = webServiceException.Message.IndexOf(":");
            if (colonPos != -1)
                message = webServiceException.Message.Substring(colonPos + 1).Trim();
            return message;
        }

        /// <summary>
        ///  This static method will a display a MessageBox with the exception
        ///  information object List.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="messages">StringCollection Messages</param>
        /// <returns></returns>
        public static MessageResult ShowError(string text, StringCollection messages)
		{
			return DisplayExceptionForm(new ExceptionForm(text, messages));
		}

        /// <summary>
        /// Always reports OK, however the exception form was closed.
        /// </summary>
        private static MessageResult DisplayExceptionForm(ExceptionForm form)
        {
            form.ShowDialog();
            form.Dispose();
            return MessageResult.OK;
        }

		/// <summary>
		/// Buttons are added in a fixed order whatever the flag bits: OK, Yes, YesToAll, No,
		/// NoToAll, Abort, Retry, Ignore, Cancel. They are named button0, button1 and so on by
		/// position, and Form_Activated finds the default button by these names.
		/// </summary>
		private void CreateMsgbox()
		{
			Button button;

			// Create logic to determine which buttons to add to the form and how many.
			if ((messageButtons & Elvizo.IXNEDEX.CM.MessageButtons.OK) > 0)
			{
				button = CreateButton("button" + buttonsArray.Count, OK, MessageButtons.OK);
				buttonsArray.Add(button);
				// Enter clicks OK.
				msgForm.AcceptButton = button;
			}
			if ((messageButtons & Elvizo.IXNEDEX.CM.MessageButtons.Yes) > 0)
				buttonsArray.Add(CreateButton("button" + buttonsArray.Count, YES, MessageButtons.Yes));
			if ((messageButtons & Elvizo.IXNEDEX.CM.MessageButtons.YesToAll) > 0)
				buttonsArray.Add(CreateButton("button" + buttonsArray.Count, YESTOALL, MessageButtons.YesToAll));
			if ((messageButtons & Elvizo.IXNEDEX.CM.MessageButtons.No) > 0)
				buttonsArray.Add(CreateButton("button" + buttonsArray.Count, NO, MessageButtons.No));
			if ((messageButtons & Elvizo.IXNEDEX.CM.MessageButtons.NoToAll) > 0)
				buttonsArray.Add(CreateButton("button" + buttonsArray.Count, NOTOALL, MessageButtons.NoToAll));
			if ((messageButtons & Elvizo.IXNEDEX.CM.MessageButtons.Abort) > 0)
				buttonsArray.Add(CreateButton("button" + buttonsArray.Count, ABORT, MessageButtons.Abort));
			if ((messageButtons & Elvizo.IXNEDEX.CM.MessageButtons.Retry) > 0)
				buttonsArray.Add(CreateButton("button" + buttonsArray.Count, RETRY, MessageButtons.Retry));
			if ((messageButtons & Elvizo.IXNEDEX.CM.MessageButtons.Ignore) > 0)
				buttonsArray.Add(CreateButton("button" + buttonsArray.Count, IGNORE, MessageButtons.Ignore));
			if ((messageButtons & Elvizo.IXNEDEX.CM.MessageButtons.Cancel) > 0)
			{
				button = CreateButton("button" + buttonsArray.Count, CANCEL, MessageButtons.Cancel);
				buttonsArray.Add(button);
				// Escape clicks Cancel.
				msgForm.CancelButton = button;
			}
			// All buttons take the widest button's width, and the position methods assume equal
			// widths.
			foreach (Button btn in buttonsArray)
			{
				btn.Width = largestButtonWidth;
			}
		
			// Get the text  related to icon
			if (messageIcon == MessageIcon.None)
				labelX = iconX * 2 + 8;
			else
				labelX = iconX * 2 + 32;

			// Get the caption, if null or empty, default to the product name
			if (mbCaption == null | mbCaption == "")
			{
				msgForm.Text = Application.ProductName;
			}
			else
				msgForm.Text = mbCaption;

			// Sets the base width by button count. Any other count leaves formWidth at 0 and is
			// rejected by the positioning switch below, so only 1 to 4 buttons can be shown.
			switch(buttonsArray.Count)
			{
				case 1:
					formWidth = 260;
					break;
				case 2:
					formWidth = 260;
					break;
				case 3:
					formWidth = 280;
					break;
				case 4:
					formWidth = 350;
					break;
			}

			msgForm.DialogResult = DialogResult.None;
			// Create text box with text and set all the locations

			if(mbText != "")
			{
				// This must run before ClientSize is set, since it sets labelWidth and
				// labelHeight.
				CreateTextBox();
			}

			// labelX is 40 without an icon and 64 with one (icon at 16, 32 wide, then 16). Wider
			// text mirrors the left margin on the right. For example, 300 px of text with an icon
			// gives 300 + 128 = 428.
			if (labelWidth + labelX > formWidth)
			{
				formWidth = labelWidth + labelX * 2;
			}

			// The positioning below reads ClientSize, so this must come first. With a 27 px text
			// box the height is 107 and the buttons sit at y = 67.
			msgForm.ClientSize = new System.Drawing.Size(formWidth, labelHeight + formHeight);

			// Set the button location
			switch(buttonsArray.Count)
			{
				case 1:
					PositionOneButton();
					break;
				case 2:
					PositionTwoButtons();
					break;
				case 3:
					PositionThreeButtons();
					break;
				case 4:
					PositionFourButtons();
					break;
				default:
					// Also reached with no buttons, for example a MessageButtons value with no
					// known bit.
					throw new ApplicationException(MessageBoxResource.Max4ButtonSupportMsg);
			}
			// Create the icon
			if (messageIcon != MessageIcon.None)
				CreateIcon();

			// Beeps on every Show, with or without an icon.
			Interaction.Beep();

			// the form activated event sets the default button, slick eh?
			msgForm.Activated += new System.EventHandler(Form_Activated);
			// 
			// Test the X for return value
			//
			msgForm.Closed +=new EventHandler(OnFormClosed);
			// Blocks until a button or the close box shuts the form, and the result is set by
			// then.
			msgForm.ShowDialog();
			msgForm.Dispose();
		}

		/// <summary>
		///  Test the X for return value
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnFormClosed(object sender, EventArgs e)
		{
			// 0 means no button was clicked. Closing a modal form with the close box sets
			// DialogResult to Cancel, so this reports Cancel even when no Cancel button is shown.
			if(msgbox.messageResult == 0)
			{
				if((msgForm.DialogResult == DialogResult.Cancel))
					msgbox.messageResult = MessageResult.Cancel;
			}
		}

		private void CreateLabel()
		{
			System.Drawing.SizeF s = new System.Drawing.SizeF();
			Elvizo.IXNEDEX.Controls.Label mbLabel = new Elvizo.IXNEDEX.Controls.Label();
			mbLabel.Location = new System.Drawing.Point(labelX, labelMinHeight);
			mbLabel.Name = "label1";
			mbLabel.TabIndex = 4;
			mbLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			mbLabel.AutoSize = false;
			this.msgForm.Controls.Add(mbLabel);
			s = mbLabel.CreateGraphics().MeasureString(this.mbText, mbLabel.Font, messageBoxlabelWidth);
			mbLabel.Width = (int)Math.Ceiling(s.Width);
			mbLabel.Height = (int)Math.Ceiling(s.Height);
			mbLabel.Text = this.mbText;
			this.labelHeight = mbLabel.Height;
			this.labelWidth = mbLabel.Width;
		}

		private void CreateTextBox()
		{
			System.Drawing.SizeF s = new System.Drawing.SizeF();
			Elvizo.IXNEDEX.Controls.UltraTextBox mbTextbox = new UltraTextBox();
			mbTextbox.Location = new System.Drawing.Point(labelX, labelMinHeight);
			mbTextbox.Name = "textEditor";
			mbTextbox.TabIndex = 4;
			mbTextbox.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			mbTextbox.TextSmoothingMode = Infragistics.Win.FormattedLinkLabel.TextSmoothingMode.Default;
			mbTextbox.TextSectionBreakMode = Infragistics.Win.FormattedLinkLabel.TextSectionBreakMode.ContinuousWordWrap;
			mbTextbox.WrapText = true;
			mbTextbox.ResetBorderStyle();
			mbTextbox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			mbTextbox.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			mbTextbox.Text = this.mbText;
			mbTextbox.ReadOnly = true;

			this.msgForm.Controls.Add(mbTextbox);
			// Measured with the box's own font and capped at 750 px wide, so long lines wrap and
			// add height instead of widening the form.
			s = mbTextbox.CreateGraphics().MeasureString(this.mbText, mbTextbox.Font, messageBoxlabelWidth);
			mbTextbox.Width = (int)Math.Ceiling(s.Width);
			// The 12 px beyond the measured text is carried into labelHeight and from there into
			// the form height.
			mbTextbox.Height = (int)Math.Ceiling(s.Height) + 12;
			this.labelHeight = mbTextbox.Height;
			this.labelWidth = mbTextbox.Width;
		}

		private void CreateIcon()
		{
			Elvizo.IXNEDEX.Controls.Label mbIcon = new Elvizo.IXNEDEX.Controls.Label();
			// The 32 x 32 icon sits 16 px from the left and 8 px from the top, and labelX leaves
			// 16 px after it.
			mbIcon.Location = new System.Drawing.Point(iconX, 8);
			mbIcon.Name = "label2";
			mbIcon.TabIndex = 5;
			mbIcon.Text = "";
			mbIcon.AutoSize = false;
			mbIcon.FlatStyle = FlatStyle.Flat;
			mbIcon.Size = new System.Drawing.Size(32, 32);
			mbIcon.BorderStyle = BorderStyle.None;
			mbIcon.Image = this.GetImage(messageIcon);
			mbIcon.Visible = true;
			mbIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.msgForm.Controls.Add(mbIcon);
		}

		private Button CreateButton(string name, string text, MessageButtons buttonType)
		{
			Button button = new Button();
			button.Name = name;
			button.AutoSize = true;
			button.Text = text;
			// button_Click casts this MessageButtons value to MessageResult. That works only
			// because each single-button flag has the same number in both enums.
			button.Tag = buttonType;
			button.Click+=new EventHandler(button_Click);
			this.msgForm.Controls.Add(button);

			// Determine and set the largest button width
			if (button.Width > largestButtonWidth)
				largestButtonWidth = button.Width;

			return button;
		}

		private void PositionOneButton()
		{
			Button buttonOne = (Button)buttonsArray[0];
			// Centred. For example, a 260 px form with a 75 px button gives x = 130 - 37 = 93.
			buttonOne.Location = new System.Drawing.Point(msgForm.ClientSize.Width / 2 - buttonOne.Size.Width / 2, msgForm.ClientSize.Height - buttonY);
			buttonOne.TabIndex = 0;
		}

		private void PositionTwoButtons()
		{
			int buttonXLocation;
			int buttonYLocation;

			// Put button 1 on form
			Button buttonOne = (Button)buttonsArray[0];
			// The pair straddles the centre with 6 px between them. For example, a 260 px form
			// with 75 px buttons gives x = 52 and x = 133.
			buttonXLocation = msgForm.ClientSize.Width / 2 - (buttonOne.Size.Width + buttonGap / 2);
			buttonYLocation = msgForm.ClientSize.Height - buttonY;
			buttonOne.Location = new System.Drawing.Point(buttonXLocation, buttonYLocation);
			buttonOne.TabIndex = 0;

			// Put button 2 on form
			Button buttonTwo = (Button)buttonsArray[1];
			buttonXLocation = msgForm.ClientSize.Width / 2 + buttonGap / 2;
			buttonYLocation = msgForm.ClientSize.Height - buttonY;
			buttonTwo.Location = new System.Drawing.Point(buttonXLocation, buttonYLocation);
			buttonTwo.TabIndex = 1;
		}

		private void PositionThreeButtons()
		{
			int buttonXLocation;
			int buttonYLocation;
			int requiredWidthforTwoButtons;
			// Need the center button, and setup the offset to the left and right buttons
			Button buttonOne = (Button)buttonsArray[1];
			// The middle button is centred, and its neighbours shift by one width plus the gap.
			// For example, a 280 px form with 75 px buttons gives x = 22, 103 and 184.
			requiredWidthforTwoButtons = buttonOne.Size.Width + buttonGap;
			buttonXLocation = msgForm.ClientSize.Width / 2 - buttonOne.Size.Width / 2;
			buttonYLocation = msgForm.ClientSize.Height - this.buttonY;
			buttonOne.Location = new System.Drawing.Point(buttonXLocation, buttonYLocation);
			buttonOne.TabIndex = 1;

			// Put the left button on form
			Button buttonTwo = (Button)buttonsArray[0];
			buttonXLocation = msgForm.ClientSize.Width / 2 - buttonTwo.Size.Width / 2 - requiredWidthforTwoButtons;
			buttonYLocation = msgForm.ClientSize.Height - this.buttonY;
			buttonTwo.Location = new System.Drawing.Point(buttonXLocation, buttonYLocation);
			buttonTwo.TabIndex = 0;

			Button buttonThree = (Button)buttonsArray[2];
			buttonXLocation = msgForm.ClientSize.Width / 2 - buttonThree.Size.Width / 2 + requiredWidthforTwoButtons;
			buttonYLocation = msgForm.ClientSize.Height - this.buttonY;
			buttonThree.Location = new System.Drawing.Point(buttonXLocation, buttonYLocation);
			buttonThree.TabIndex = 2;
		}

		private void PositionFourButtons()
		{
			int buttonXLocation;
			int buttonYLocation;
		
			// Put button 1 on form
			Button buttonOne = (Button)buttonsArray[0];
			// Two buttons sit on each side of the centre with 6 px gaps. For example, a 350 px
			// form with 75 px buttons gives x = 16, 97, 178 and 259.
			buttonXLocation = msgForm.ClientSize.Width / 2 - (buttonOne.Size.Width * 2 + buttonGap + buttonGap / 2);
			buttonYLocation = msgForm.ClientSize.Height - buttonY;
			buttonOne.Location = new System.Drawing.Point(buttonXLocation, buttonYLocation);
			buttonOne.TabIndex = 0;

			// Put button 2 on form
			Button buttonTwo = (Button)buttonsArray[1];
			buttonXLocation = msgForm.ClientSize.Width / 2 - (buttonTwo.Size.Width + buttonGap / 2);
			buttonYLocation = msgForm.ClientSize.Height - buttonY;
			buttonTwo.Location = new System.Drawing.Point(buttonXLocation, buttonYLocation);
			buttonTwo.TabIndex = 1;

			// Put button 3 on form
			Button buttonThree = (Button)buttonsArray[2];
			buttonXLocation = msgForm.ClientSize.Width / 2 + buttonGap / 2;
			buttonYLocation = msgForm.ClientSize.Height - buttonY;
			buttonThree.Location = new System.Drawing.Point(buttonXLocation, buttonYLocation);
			buttonThree.TabIndex = 2;

			// Put button 4 on form
			Button buttonFour = (Button)buttonsArray[3];
			buttonXLocation = msgForm.ClientSize.Width / 2 + (buttonFour.Size.Width + buttonGap + buttonGap / 2);
			buttonYLocation = msgForm.ClientSize.Height - buttonY;
			buttonFour.Location = new System.Drawing.Point(buttonXLocation, buttonYLocation);
			buttonFour.TabIndex = 3;
		}

		/// <summary>
		/// Returns null for MessageIcon.None. The names are manifest names of embedded images, and
		/// Exclamation and Warning share one image.
		/// </summary>
		private System.Drawing.Image GetImage(MessageIcon messageIcon)
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			System.Drawing.Image img = null;
			switch (messageIcon)
			{
				case MessageIcon.Asterisk:
					img = Image.FromStream(assembly.GetManifestResourceStream(ASTERISK));
					break;
				case MessageIcon.Error:
					img = Image.FromStream(assembly.GetManifestResourceStream(ERROR));
					break;
				case MessageIcon.Exclamation:
					img = Image.FromStream(assembly.GetManifestResourceStream(EXCLAMATION));
					break;
				case MessageIcon.Hand:
					img = Image.FromStream(assembly.GetManifestResourceStream(HAND));
					break;
				case MessageIcon.Information:
					img = Image.FromStream(assembly.GetManifestResourceStream(INFORMATION));
					break;
				case MessageIcon.Question:
					img = Image.FromStream(assembly.GetManifestResourceStream(QUESTION));
					break;
				case MessageIcon.Stop:
					img = Image.FromStream(assembly.GetManifestResourceStream(STOP));
					break;
				case MessageIcon.Warning:
					img = Image.FromStream(assembly.GetManifestResourceStream(WARNING));
					break;
			}
			return img;
		}

		private void SetFormLocation()
		{
			int screenWidth = Screen.PrimaryScreen.Bounds.Width;
			int screenHeight = Screen.PrimaryScreen.Bounds.Height;
			// Centres the form on the primary screen using its outer size. For example, a 300 x
			// 150 form on a 1920 x 1080 screen goes to (810, 465).
			int locationX = screenWidth - msgForm.Width;
			int locationY = screenHeight - msgForm.Height;

			msgForm.Location = new System.Drawing.Point(locationX / 2, locationY / 2);
		}

		private void Form_Activated(object sender, System.EventArgs e)
		{
			// Activated fires whenever the form regains focus. The flag limits centring and
			// default-button focus to the first time, so later reactivation does not move focus
			// back.
			if (!activated)
			{
				// An X of 0 is taken to mean the form has not been placed yet.
				if (msgForm.Location.X.Equals(0))
				{
					SetFormLocation();
				}
				this.activated = true;
				foreach (System.Windows.Forms.Control c in ((Elvizo.IXNEDEX.Controls.ThemeForm)sender).Controls)
				{
					switch (c.Name)
					{
						case "button0":
							if (this.messageDefaultButton == MessageDefaultButton.Button1)
								c.Focus();
							break;
						case "button1":
							if (this.messageDefaultButton == MessageDefaultButton.Button2)
								c.Focus();
							break;
						case "button2":
							if (this.messageDefaultButton == MessageDefaultButton.Button3)
								c.Focus();
							break;
						case "button3":
							if (this.messageDefaultButton == MessageDefaultButton.Button4)
								c.Focus();
							break;
					}
				}
			}
		}

		private void button_Click(object sender, System.EventArgs e)
		{
			Button button = (Button)sender;
			// The Tag holds the button's MessageButtons value.
			msgbox.messageResult = (MessageResult)button.Tag;
			msgForm.Close();
		}

		/// <summary>
		/// Replace old char contained in the specific string.
		/// </summary>
		/// <param name="text">Original string that to be decorated</param>
		/// <param name="charString">Old string that will to be repalced.</param>
		/// <returns></returns>
		private static string ReplaceChar(string text, string charString)
		{
			string returnValue = text;

			if(returnValue.IndexOf(charString) > -1)
			{
                if (charString.Equals("\\n"))
                    returnValue = text.Replace(charString, "\n");
                else if (charString.Equals("\\r"))
                    returnValue = text.Replace(charString, "\r");
                else if (charString.Equals("\\t"))
                    returnValue = text.Replace(charString, "\t");
			}

			return returnValue;
		}
	}
}
