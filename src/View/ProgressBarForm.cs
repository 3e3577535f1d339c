/*
 * Modal busy indicator whose bar cycles while work runs elsewhere. Finish and Cancel only store a
 * result; the form's timer copies it into DialogResult on its next tick, which ends ShowDialog
 * once it is not None, so a worker never touches the controls from its own thread.
 */
using System;
using System.Windows.Forms;

namespace VeldaNix.View
{
    public partial class ProgressBarForm : Form
    {
        public ProgressBarForm()
        {
            InitializeComponent();
        }

        // Set before ShowDialog.
        public string status;
        public int sleepMs = 100;

        // Set from the worker thread, maybe before the dialog is on screen; cleared when it closes.
        volatile DialogResult result;

        public void Finish()
        {
            result = DialogResult.OK;
        }

        public void Cancel()
        {
            result = DialogResult.Cancel;
        }

        #region -------- | form event | --------
        private void ProgressBarForm_VisibleChanged(object sender, EventArgs e)
        {
            statusLabel.Text = status;
            timer.Interval = sleepMs;
            // The timer runs only while the form is shown.
            timer.Enabled = Visible;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Steps of 5 wrap from 100 back to 0 (100 + 5 = 105, 105 % 105 = 0), given the bar's
            // default Maximum of 100.
            progressBar.Value = (progressBar.Value + 5) % 105;
            DialogResult = result;
        }

        private void ProgressBarForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reset so a later showing of the same form does not close at once on the old result.
            result = DialogResult.None;
        }
        #endregion
    }
}
