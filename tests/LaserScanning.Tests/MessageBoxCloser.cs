using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LaserScanning.Tests
{
    /// <summary>
    /// Test helper: while in use, closes each message box that the code under test shows on this thread
    /// (a modal box pumps this thread's messages, so the timer runs) and keeps its text.
    /// </summary>
    public sealed class MessageBoxCloser : IDisposable
    {
        private readonly Timer m_Timer = new Timer { Interval = 50 };
        public List<string> Texts { get; } = new List<string>();

        public MessageBoxCloser()
        {
            m_Timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Texts.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)) + " " + f.Text);
                    f.Close();
                }
            };
            m_Timer.Start();
        }

        public void Dispose()
        {
            m_Timer.Dispose();
        }
    }
}
