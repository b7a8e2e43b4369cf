/*
 * Opens the bundled help page, found under the add-in's base directory, in a browser that fills
 * the form.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Shared.Forms
{
    public partial class frmWebBrowser : Form
    {
        public frmWebBrowser()
        {
            InitializeComponent();
        }

        private void webBrowser_Load(object sender, EventArgs e)
        {
            // Get the specific help html
            Cursor.Current = Cursors.WaitCursor;
            // Navigate returns before the page loads, so the wait cursor shows only briefly.
            wbBrowser.Navigate(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Resources\Data Mapping WebHelp\Default.htm"));
            Cursor.Current = Cursors.Default;
        }
    }
}
