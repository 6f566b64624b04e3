using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Tests.Managers
{
    /// <summary>
    /// Drives forms that other threads show (the login panel, the expired-login form and their
    /// message boxes): a driver thread waits for a form and acts on it through Invoke.
    /// </summary>
    public static class Ui
    {
        public static Form WaitFor(string typeName)
        {
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < deadline)
            {
                try
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
                    if (form != null)
                        return form;
                }
                catch (InvalidOperationException)
                {
                    // The list changed while it was read; look again.
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException(typeName + " did not open.");
        }

        /// <summary>
        /// Runs the steps on a driver thread; the returned action waits for it and rethrows its failure.
        /// A failing driver closes the open forms so that the test thread is not left waiting.
        /// </summary>
        public static Action Drive(Action steps)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try { steps(); }
                catch (Exception e)
                {
                    failure = e;
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.IsHandleCreated).ToList())
                        form.BeginInvoke(new Action(form.Close));
                }
            }) { IsBackground = true };
            thread.Start();
            return () =>
            {
                thread.Join();
                if (failure != null)
                    throw new Exception("The driver failed.", failure);
            };
        }

        public static string Text(Form form, string control)
        {
            return (string)form.Invoke(new Func<string>(() => Dialogs.Find(form, control).Text));
        }

        /// <summary>
        /// Once the accept button is enabled again (a message box may still be closing), types into
        /// the named text boxes (name, text pairs) and clicks it, without waiting for the click to
        /// finish (it may open a message box).
        /// </summary>
        public static void Submit(Form form, params string[] fields)
        {
            while (!(bool)form.Invoke(new Func<bool>(() => ((Control)form.AcceptButton).Enabled)))
                Thread.Sleep(50);
            form.BeginInvoke(new Action(() =>
            {
                for (int i = 0; i < fields.Length; i += 2)
                    Dialogs.Find(form, fields[i]).Text = fields[i + 1];
                form.AcceptButton.PerformClick();
            }));
        }

        public static void Close(Form form)
        {
            form.Invoke(new Action(form.Close));
        }
    }
}
