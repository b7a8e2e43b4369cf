/*
 * A window that adds a trace listener when it is created and shows every Trace write in a
 * read-only, scrolling text box. The listener is removed when the window closes.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Shared.Forms
{
    /// <summary>Shows the trace output (the service responses that Helper writes) while it is open.</summary>
    public class frmListenerOutput : Form
    {
        private readonly TextBox txtOutput = new TextBox { Name = "txtOutput", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        private readonly TextBoxListener _listener;

        public frmListenerOutput()
        {
            Text = "Trace Output";
            Width = 700;
            Height = 450;
            Controls.Add(txtOutput);
            _listener = new TextBoxListener(txtOutput);
            Trace.Listeners.Add(_listener);
            // Removing the listener on close stops later Trace calls from writing to the closed
            // window's text box.
            FormClosed += (sender, e) => Trace.Listeners.Remove(_listener);
        }

        private class TextBoxListener : TraceListener
        {
            private readonly TextBox _output;

            public TextBoxListener(TextBox output)
            {
                _output = output;
            }

            public override void Write(string message)
            {
                // Writes that arrive after the box is disposed are dropped.
                if (_output.IsDisposed) return;
                // Trace can be written from any thread; off the UI thread, the append is queued
                // with BeginInvoke without waiting for it.
                if (_output.InvokeRequired) _output.BeginInvoke((Action)(() => _output.AppendText(message)));
                else _output.AppendText(message);
            }

            public override void WriteLine(string message) => Write(message + Environment.NewLine);
        }
    }
}
