using System;
using System.ComponentModel;
using System.Windows.Forms;
using Vintasoft.Imaging.Utils;

namespace PDFSizeReduction
{
    /// <summary>
    /// Shows the compressor's progress in a text box and a progress bar, and stops the compressor
    /// when its worker has been asked to cancel.
    /// </summary>
    public class ActionProgressHandler : IActionProgressHandler
    {
        private readonly TextBox logTextBox;
        private readonly ProgressBar progressBar;
        private readonly BackgroundWorker worker;

        public ActionProgressHandler(TextBox logTextBox, ProgressBar progressBar, BackgroundWorker worker)
        {
            this.logTextBox = logTextBox;
            this.progressBar = progressBar;
            this.worker = worker;
        }

        /// <summary>Called from the worker thread; the controls are changed on their own thread.</summary>
        public void OnProgress(string actionName, int progress, ref bool cancel)
        {
            Action show = delegate
            {
                progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, progress));
                logTextBox.Text = actionName + " " + progress + "%";
            };
            if (progressBar.IsHandleCreated && progressBar.InvokeRequired)
            {
                progressBar.Invoke(show);
            }
            else
            {
                show();
            }
            cancel = worker.CancellationPending;
        }
    }
}
