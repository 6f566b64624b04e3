/*
 * Drives the application MessageBox through its MessageBoxForm and ExceptionForm. Dialogs.Answer
 * acts on the named form while the call that opens it runs, and the call's result is then checked.
 * Buttons, caption, icon and the accept and cancel buttons follow the arguments. Error text
 * depends on the kind of exception, exception details list each inner exception, and validation
 * messages appear one per line.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Elvizo.IXNEDEX.CM;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Xunit;
using MessageBox = Elvizo.IXNEDEX.CM.MessageBox;

namespace Elvizo.IXNEDEX.Tests
{
    public class MessageBoxTests
    {
        /// <summary>
        /// The message text sits in the textEditor control of MessageBoxForm.
        /// </summary>
        static string Text(Form form)
        {
            return Dialogs.Find(form, "textEditor").Text;
        }

        [Fact]
        public void ButtonsFollowTheFlagsAndTheClickedOneIsTheResult()
        {
            string[] texts = null;
            MessageResult result = Dialogs.Answer("MessageBoxForm", form =>
            {
                // With YesNoCancel the three buttons read Yes, No and Cancel in order, and
                // button2, Cancel, is the form's cancel button.
                texts = new[] { "button0", "button1", "button2" }.Select(n => Dialogs.Find(form, n).Text).ToArray();
                Assert.Equal("Edit", form.Text);
                Assert.NotNull(((Label)Dialogs.Find(form, "label2")).Image);
                Assert.Same(Dialogs.Find(form, "button2"), form.CancelButton);
                // Clicking No makes Show return MessageResult.No.
                Dialogs.Click(form, "No");
            }, () => MessageBox.Show("Save changes?", "Edit", MessageButtons.YesNoCancel, MessageIcon.Question, MessageDefaultButton.Button2));

            Assert.Equal(new[] { "Yes", "No", "Cancel" }, texts);
            Assert.Equal(MessageResult.No, result);

            string shown = null;
            Assert.Equal(MessageResult.OK, Dialogs.Answer("MessageBoxForm", form =>
            {
                shown = Text(form);
                Assert.Same(Dialogs.Find(form, "button0"), form.AcceptButton);
                Dialogs.Click(form, "OK");
            }, () => MessageBox.Show("a\\nb")));
            Assert.Equal("a\nb", shown);

            // A buttons value of zero is rejected with an ApplicationException.
            var e = Assert.Throws<ApplicationException>(() => MessageBox.Show("x", "c", (MessageButtons)0));
            Assert.Equal("The MessageBox class supports up to 4 buttons.", e.Message);
        }

        [Fact]
        public void ErrorsAreReportedByKind()
        {
            // An access-denied message in the inner exception is rewritten with its type field, so
            // type=Folder becomes Access is denied for Entity type= Folder. A top-level Access is
            // denied is shown as Access denied.
            Assert.Equal("Access is denied for Entity type= Folder", ErrorText(new Exception("outer", new Exception("Access denied, type=Folder, id=3"))));
            Assert.Equal("Access denied", ErrorText(new Exception("Access is denied")));
            // For a server SoapException the text after Server: is shown, so Server: Item locked
            // becomes Item locked.
            Assert.Equal("Item locked", ErrorText(new SoapException("Server: Item locked", SoapException.ServerFaultCode)));

            string details = null;
            MessageResult result = Dialogs.Answer("ExceptionForm", form =>
            {
                Assert.Equal("Save failed", Dialogs.Find(form, "messageText").Text);
                details = Dialogs.Find(form, "detailsText").Text;
                form.Close();
            }, () => MessageBox.ShowError("Save failed", new InvalidOperationException("boom", new ArgumentException("inner"))));
            Assert.Equal(MessageResult.OK, result);
            Assert.Contains("Exception Type: System.InvalidOperationException", details);
            Assert.Contains("Exception Message: boom", details);
            Assert.Contains("Exception Message: inner", details);
            // The details follow the chain from the outer to the inner exception and end with No
            // more data.
            Assert.EndsWith("No more data", details);

            Dialogs.Answer("ExceptionForm", form =>
            {
                details = Dialogs.Find(form, "detailsText").Text;
                Dialogs.Click(form, "OK");
            }, () => MessageBox.ShowError("Several problems", new StringCollection { "first", "second" }));
            // The details list a StringCollection of errors one entry per line.
            Assert.StartsWith("first" + Environment.NewLine + "second", details);
        }

        /// <summary>
        /// Shows the error for the exception, reads the message box text and closes the box with
        /// OK.
        /// </summary>
        static string ErrorText(Exception exception)
        {
            string text = null;
            Dialogs.Answer("MessageBoxForm", form =>
            {
                text = Text(form);
                Dialogs.Click(form, "OK");
            }, () => MessageBox.ShowError("Load failed", exception));
            return text;
        }

        [Fact]
        public void ValidationFailuresAreListed()
        {
            string text = null;
            MessageResult result = Dialogs.Answer("MessageBoxForm", form =>
            {
                text = Text(form);
                Dialogs.Click(form, "OK");
            }, () => MessageBox.Show(new ValidationResult(new[] { "Name missing", "Country missing" }, false), "Validation"));
            // Each validation message is followed by a newline, the last one included.
            Assert.Equal("Name missing" + Environment.NewLine + "Country missing" + Environment.NewLine, text);
            Assert.Equal(MessageResult.OK, result);
        }
    }
}
