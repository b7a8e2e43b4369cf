/*
 * A fixed-size sign-in dialog with a user name box and a masked password box. OK and Cancel close
 * it with their DialogResult, and the caller reads UserName and Password afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Shared.Forms
{
    /// <summary>Asks for the user name and password that the service's Basic sign-in takes.</summary>
    public class frmCredentials : Form
    {
        private readonly TextBox txtUserName = new TextBox { Name = "txtUserName", Location = new Point(90, 15), Size = new Size(180, 20) };
        /// <summary>
        /// UseSystemPasswordChar shows the system mask character instead of the typed text.
        /// </summary>
        private readonly TextBox txtPassword = new TextBox { Name = "txtPassword", Location = new Point(90, 45), Size = new Size(180, 20), UseSystemPasswordChar = true };
        /// <summary>
        /// When the form is shown with ShowDialog, clicking OK closes it and returns
        /// DialogResult.OK, so no click handler is needed.
        /// </summary>
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(114, 80) };
        private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(195, 80) };

        public frmCredentials()
        {
            Text = "Sign in";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(290, 115);
            Controls.Add(new Label { Text = "User name:", Location = new Point(12, 18), AutoSize = true });
            Controls.Add(new Label { Text = "Password:", Location = new Point(12, 48), AutoSize = true });
            Controls.AddRange(new Control[] { txtUserName, txtPassword, btnOK, btnCancel });
            // Enter presses OK and Escape presses Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Reads the box live; closing a form shown with ShowDialog hides it without disposing it,
        /// so the text stays readable until the caller disposes the form.
        /// </summary>
        public string UserName => txtUserName.Text;

        public string Password => txtPassword.Text;
    }
}
