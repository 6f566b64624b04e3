using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Dialogs are modal on the test thread and the services share one connection: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elvizo.IXNEDEX.Tests
{
    /// <summary>
    /// Answers a modal dialog: a timer on the calling thread finds the open form of the given type name
    /// inside the modal loop and hands it to the test; forms still open after a time limit are closed.
    /// </summary>
    public static class Dialogs
    {
        public static T Answer<T>(string formTypeName, Action<Form> answer, Func<T> show)
        {
            var timer = new Timer { Interval = 50 };
            DateTime deadline = DateTime.Now.AddSeconds(30);
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formTypeName && f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    form.BeginInvoke(answer, form);
                }
                else if (DateTime.Now > deadline)
                {
                    timer.Stop();
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        open.Close();
                }
            };
            timer.Start();
            try
            {
                return show();
            }
            finally
            {
                timer.Dispose();
            }
        }

        public static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string buttonText)
        {
            form.Controls.OfType<IButtonControl>().Single(b => ((Control)b).Text == buttonText).PerformClick();
        }
    }
}
