/*
 * StartCompareProcess builds the window on whichever thread calls it and runs that thread's
 * message loop until the window closes. The constructor stores the engine, sets engine.dlgProcess
 * to the window, lays out four docked controls and starts a 100 ms Windows Forms timer. Each tick
 * runs on the window's own thread and reads engine.comparintProcessStatus. It drains the message
 * and error queues, appends any rows of MyErrorDataSet's first table not yet shown, moves the
 * progress bar and checks whether the comparison is complete. Nothing else in the window reads the
 * status.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DBCompare.Engine;

namespace DBCompare.Progress
{
    /// <summary>
    /// Progress window of one comparison, run on its own thread: shows the queued messages, the
    /// queued errors and the progress, and closes when the comparison is complete unless there are
    /// errors to read.
    /// </summary>
    public class Progress : Form
    {
        private EngineMain engine;
        private ProgressBar progressBar;
        private TextBox txtMessages;
        private TextBox txtErrors;
        private Button btnClose;
        private Timer timer;
        /// <summary>
        /// Set by any queued error or unhandled-error row and never cleared; when the comparison
        /// completes, it decides whether the window stays open instead of closing.
        /// </summary>
        private bool hasErrors = false;
        /// <summary>
        /// Count of rows of the unhandled-error table already appended, so each tick adds only new
        /// rows: with 2 shown and 3 rows now present, only row index 2 is appended.
        /// </summary>
        private int unhandledShown = 0;

        public Progress(EngineMain _engine)
        {
            engine = _engine;
            engine.dlgProcess = this;

            this.Text = "Comparing...";
            this.ClientSize = new Size(460, 320);
            this.StartPosition = FormStartPosition.CenterScreen;

            progressBar = new ProgressBar();
            progressBar.Dock = DockStyle.Top;
            txtErrors = new TextBox();
            txtErrors.Multiline = true;
            txtErrors.ReadOnly = true;
            txtErrors.ScrollBars = ScrollBars.Vertical;
            txtErrors.ForeColor = Color.Red;
            txtErrors.Dock = DockStyle.Bottom;
            txtErrors.Height = 110;
            txtMessages = new TextBox();
            txtMessages.Multiline = true;
            txtMessages.ReadOnly = true;
            txtMessages.ScrollBars = ScrollBars.Vertical;
            txtMessages.Dock = DockStyle.Fill;
            btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.Click += delegate { this.Close(); };
            // Docking is applied in reverse of the order added. The progress bar takes the top
            // first, the button takes the very bottom, the error box sits just above the button,
            // and the message box fills what remains.
            this.Controls.Add(txtMessages);
            this.Controls.Add(txtErrors);
            this.Controls.Add(btnClose);
            this.Controls.Add(progressBar);

            timer = new Timer();
            timer.Interval = 100;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        /// <summary>
        /// Thread start of EngineMain: runs the window for the engine given.
        /// </summary>
        public static void StartCompareProcess(object engine)
        {
            Application.Run(new Progress((EngineMain)engine));
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            PanellingProcessStatus status = engine.comparintProcessStatus;
            string s;
            while ((s = status.GetFromMessegeQueus()) != "")
                txtMessages.AppendText(s + Environment.NewLine);
            while ((s = status.GetFromErrorQueus()) != "")
            {
                hasErrors = true;
                txtErrors.AppendText(s.Replace("\n", Environment.NewLine));
            }
            // An exception that escaped the comparison ends it without completing it.
            DataRowCollection unhandled = status.MyErrorDataSet.Tables[0].Rows;
            for (; unhandledShown < unhandled.Count; unhandledShown++)
            {
                hasErrors = true;
                txtErrors.AppendText("Unhandled error: " + unhandled[unhandledShown]["Message"] + Environment.NewLine);
            }
            // The maximum is kept at 1 or more so the bar stays valid while TotalObjects is still
            // 0. Setting a Value above Maximum would throw, so the Min clamps it: 120 processed of
            // 100 shows 100.
            progressBar.Maximum = Math.Max(status.TotalObjects, 1);
            progressBar.Value = Math.Min(status.GetProcessedObjects(), progressBar.Maximum);

            // Both queues are drained earlier in this same tick, so the last messages and errors
            // appear before the window closes.
            if (status.IsComparingComplite())
            {
                timer.Stop();
                if (hasErrors)
                    this.Text = "Comparison finished with errors";
                else
                    this.Close();
            }
        }
    }
}
