/*
 * Hosts the main window: a menu bar over a read-only progress box, with menu texts looked up per
 * key and user language. StartJob runs one job at a time on a background thread and shares two
 * events with it: Stop and form closing set m_EventStop, which the job polls, and each start
 * resets both events. Jobs must reach AddString and ThreadFinished through Invoke because both
 * touch controls.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace LaserScanning
{
    /// <summary>
    /// The main window. Jobs run on a worker thread through the threaded constructors
    /// (eventStop, eventStopped, frmMain, ...); they report progress with m_DelegateAddString and their
    /// end with m_DelegateThreadFinished, both invoked on this form's thread.
    /// </summary>
    public partial class frmMain : Form
    {
        public DelegateAddString m_DelegateAddString;
        public DelegateThreadFinished m_DelegateThreadFinished;

        /// <summary>
        /// Manual reset, so once Stop or closing sets it, it stays set until the next StartJob
        /// resets it.
        /// </summary>
        private ManualResetEvent m_EventStop = new ManualResetEvent(false);
        /// <summary>
        /// Set by a job once it has quit on request; reset together with m_EventStop at each start.
        /// </summary>
        private ManualResetEvent m_EventStopped = new ManualResetEvent(false);
        internal Thread m_WorkerThread;

        private MenuStrip menuStrip;
        private ToolStripMenuItem mnuFile, mnuProcess, mnuBatch, mnuSettings, mnuView, mnuStop, mnuExit;
        private TextBox txtProgress;

        public frmMain()
        {
            InitializeComponent();
            // Created before the menus exist, so no job can start before the delegates it invokes
            // are there.
            m_DelegateAddString = new DelegateAddString(this.AddString);
            m_DelegateThreadFinished = new DelegateThreadFinished(this.ThreadFinished);
            // Needs the menu items and this.Name that InitializeComponent creates and sets.
            SetLedText();
            InitFileMenu();
            InitProcessMenu();
            InitBatchMenu();
            InitSettingsMenu();
            InitViewMenu();
        }

        // Each menu is filled in the partial file of its jobs (frmMain.*.cs).
        partial void InitFileMenu();
        partial void InitProcessMenu();
        partial void InitBatchMenu();
        partial void InitSettingsMenu();
        partial void InitViewMenu();

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.mnuFile = new ToolStripMenuItem();
            this.mnuProcess = new ToolStripMenuItem();
            this.mnuBatch = new ToolStripMenuItem();
            this.mnuSettings = new ToolStripMenuItem();
            this.mnuView = new ToolStripMenuItem();
            this.mnuStop = new ToolStripMenuItem();
            this.mnuExit = new ToolStripMenuItem();
            this.txtProgress = new TextBox();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();

            this.menuStrip.Items.AddRange(new ToolStripItem[] { mnuFile, mnuProcess, mnuBatch, mnuSettings, mnuView, mnuStop });
            this.mnuFile.DropDownItems.Add(mnuExit);
            this.mnuStop.Enabled = false;
            this.mnuStop.Click += new EventHandler(this.mnuStop_Click);
            this.mnuExit.Click += new EventHandler(this.mnuExit_Click);

            this.txtProgress.Multiline = true;
            this.txtProgress.ReadOnly = true;
            this.txtProgress.ScrollBars = ScrollBars.Vertical;
            this.txtProgress.Dock = DockStyle.Fill;

            this.Name = "frmMain";
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.txtProgress);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetLedText()
        {
            this.Text = GeneralClient.Application;
            mnuFile.Text = Led("mnuFile");
            mnuProcess.Text = Led("mnuProcess");
            mnuBatch.Text = Led("mnuBatch");
            mnuSettings.Text = Led("mnuSettings");
            mnuView.Text = Led("mnuView");
            mnuStop.Text = Led("mnuStop");
            mnuExit.Text = Led("mnuExit");
        }

        private string Led(string key)
        {
            return GeneralClient.GetLedText(GeneralClient.Application, this.Name, key, GeneralClient.UserLanguage);
        }

        /// <summary>Shows one progress text; called on this form's thread through m_DelegateAddString.</summary>
        private void AddString(string s)
        {
            txtProgress.AppendText(s + Environment.NewLine);
        }

        /// <summary>
        /// Called through m_DelegateThreadFinished when a job ends (a job may call it more than once).
        /// </summary>
        private void ThreadFinished()
        {
            mnuStop.Enabled = false;
            Cursor = Cursors.Default;
        }

        /// <summary>Starts a job on a worker thread; only one job runs at a time.</summary>
        private bool StartJob(ThreadStart job)
        {
            // A second start while the worker lives returns false and leaves the running job
            // alone.
            if (m_WorkerThread != null && m_WorkerThread.IsAlive)
                return false;
            // Without this reset, a Stop left set from the last job would end the new one at its
            // first poll.
            m_EventStop.Reset();
            m_EventStopped.Reset();
            m_WorkerThread = new Thread(job);
            // A background thread does not keep the process alive after the form closes.
            m_WorkerThread.IsBackground = true;
            // Must be set before Start; it cannot be changed once the thread runs.
            m_WorkerThread.SetApartmentState(ApartmentState.STA);
            mnuStop.Enabled = true;
            m_WorkerThread.Start();
            return true;
        }

        private void mnuStop_Click(object sender, EventArgs e)
        {
            m_EventStop.Set();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only asks the job to stop; closing does not wait for m_EventStopped.
            m_EventStop.Set();
        }
    }
}
