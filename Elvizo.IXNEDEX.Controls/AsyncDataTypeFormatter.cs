/*
 * Validates a format pattern and formats a sample value for it on a BackgroundWorker, then shows
 * the outcome in a label and an error provider. Run takes the current locale and pattern from the
 * editors and passes them to the worker. DoWork gives the validator the current FormatFunction and
 * collects its verdict and formatted text. The completion handler shows the result or the first
 * error message. Only one request runs at a time: if the inputs changed during a run, the
 * completion handler calls Run again so the newest values are shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls.Validators;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Controls
{
    internal class AsyncDataTypeFormatter 
    {
        internal Func<Locale, string, string> FormatFunction;

        #pragma warning disable 1591 // Otherwise intuitable
        internal bool Paused { get; set; }
        #pragma warning restore 1591

        private readonly IPatternValidator validator;
        private readonly ComboEditor patternEditor;
        private readonly System.Windows.Forms.ComboBox localeEditor;
        private readonly System.Windows.Forms.Label resultLabel;
        private readonly ErrorProvider errorProvider;
        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// The base Run dereferences backgroundWorker, which stays null with this constructor, so a
        /// subclass that uses it must override Run.
        /// </summary>
        protected internal AsyncDataTypeFormatter() { } // So that it can be subclassed without a background worker

        internal AsyncDataTypeFormatter(ComboEditor patternEditor, System.Windows.Forms.ComboBox localeEditor, System.Windows.Forms.Label resultLabel, ErrorProvider errorProvider, IPatternValidator validator)
        {
            this.patternEditor = patternEditor;
            this.localeEditor = localeEditor;
            this.resultLabel = resultLabel;
            this.errorProvider = errorProvider;
            this.validator = validator;
            InitBackgroundWorker();
        }

        internal virtual void Run()
        {
            if (Paused || backgroundWorker.IsBusy) { return; } // Don't try to schedule until you're done with the existing request
            if (FormatFunction == null) { return; }
            // The locale and pattern are read here, on the calling thread, so DoWork never touches
            // the controls; a selected item that is not a Locale is passed as null.
            backgroundWorker.RunWorkerAsync(
                new FormatterEventArgs { Locale = localeEditor.SelectedItem as Locale, Pattern = patternEditor.Text });
        }

        private void InitBackgroundWorker()
        {
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += BackgroundWorkerDoWork;
            backgroundWorker.RunWorkerCompleted += BackgroundWorkerRunWorkerCompleted;
        }

        private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var eventArgs = (FormatterEventArgs) e.Argument;
            // The delegate is copied into the validator at the start of each pass, so a
            // FormatFunction replaced between runs takes effect on the next run.
            validator.FormatFunction = FormatFunction;
            eventArgs.ValidationResult = validator.Validate(eventArgs.Locale, eventArgs.Pattern);
            eventArgs.FormatResult = validator.FormatResult;
            e.Result = eventArgs;
        }

        private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled) { return; }
            var eventArgs = (FormatterEventArgs)e.Result;
            resultLabel.Text = eventArgs.ValidationResult.Valid ? eventArgs.FormatResult : null;
            // An invalid result shows only its first message, and a valid one clears the error.
            errorProvider.SetError(patternEditor, eventArgs.ValidationResult.Valid ? null : eventArgs.ValidationResult.Messages[0]);
            // Run can start the next pass from here because IsBusy is already false once
            // RunWorkerCompleted is raised.
            if (eventArgs.Pattern != patternEditor.Text || eventArgs.Locale != (localeEditor.SelectedItem as Locale)) { Run(); } // schedule another execution
        }
    }
}
