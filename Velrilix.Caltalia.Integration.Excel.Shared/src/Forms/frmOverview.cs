/*
 * A fixed dialog whose static label lists the five steps of working with a sheet, with a Close
 * button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Shared.Forms
{
    /// <summary>The Getting Started window: the steps of working with a sheet.</summary>
    public class frmOverview : Form
    {
        public frmOverview()
        {
            Text = "Getting Started";
            ClientSize = new Size(460, 260);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            var close = new Button { Name = "btnClose", Text = "Close", DialogResult = DialogResult.OK, Location = new Point(373, 227) };
            // DialogResult alone closes only a form shown with ShowDialog; the Click handler also
            // closes the window when it was opened with Show.
            close.Click += (sender, e) => Close();
            Controls.Add(new Label
            {
                Name = "lblSteps",
                Location = new Point(12, 12),
                Size = new Size(436, 205),
                Text = "1. Settings: enter the web service URL and the page and lookup sizes, then Reconnect.\r\n\r\n" +
                       "2. Choose a group and a sheet on the Home pane. Set Filter narrows the rows to load.\r\n\r\n" +
                       "3. Load brings the first page into the sheet; < and > move between pages.\r\n\r\n" +
                       "4. Edit cells, add rows below the table or delete rows. The Actions pane offers the values for the active row.\r\n\r\n" +
                       "5. Synchronize sends the changes. Refused rows are marked red, with the reason in the errors list."
            });
            Controls.Add(close);
            // Enter closes the window.
            AcceptButton = close;
        }
    }
}
