/*
 * Shows a fixed-size dialog whose status drop-down is filled from the data manager when the dialog
 * loads. On Associate, it parses the typed number and sends it, the chosen status text and
 * QueueAssetSuggestionID to the discovery web service. The caller must set QueueAssetSuggestionID
 * before showing the dialog, because success is judged by comparing the service's reply with it. A
 * reply equal to that ID closes the dialog with OK. Any other reply is read as a data set, its
 * Description values are shown together, and the dialog stays open for another try.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;

namespace Velrilix.Caltalia.Integration.Excel.Discovery.Forms
{
    /// <summary>
    /// Associates the discovered asset (or host) of a resolution row with the caltalia asset (or host) whose number the
    /// user types, giving it the operational status picked. Closes with OK once the service made the association.
    /// </summary>
    public class frmAssociateAsset : Form
    {
        /// <summary>
        /// The label's text also builds the validation prompt in lower case, so changing it changes
        /// that message too.
        /// </summary>
        private readonly Label lblAssetNumber = new Label { Name = "lblAssetNumber", Text = "Asset Number", Location = new Point(12, 18), AutoSize = true };
        private readonly TextBox txtAssetNumber = new TextBox { Name = "txtAssetNumber", Location = new Point(110, 15), Size = new Size(180, 20) };
        private readonly ComboBox cboStatus = new ComboBox { Name = "cboStatus", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 45), Size = new Size(180, 21) };
        private readonly Button btnAssociate = new Button { Name = "btnAssociate", Text = "Associate", Location = new Point(134, 80) };
        /// <summary>
        /// Its DialogResult lets Cancel close the dialog without a handler; Associate has none, so
        /// it closes only when its handler sets OK.
        /// </summary>
        private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(215, 80) };

        public int QueueAssetSuggestionID { get; set; }

        public frmAssociateAsset()
        {
            Text = "Associate Asset";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(305, 115);
            Controls.Add(lblAssetNumber);
            Controls.Add(new Label { Text = "Status", Location = new Point(12, 48), AutoSize = true });
            Controls.AddRange(new Control[] { txtAssetNumber, cboStatus, btnAssociate, btnCancel });
            // Enter triggers Associate and Escape triggers Cancel.
            AcceptButton = btnAssociate;
            CancelButton = btnCancel;
            btnAssociate.Click += btnAssociate_Click;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The returned table must carry Detail and ID columns for the display and value
            // members set below.
            DataTable dtStatuses = Globals.ThisWorkbook.DataManagerController.GetAssetOperationalStatuses();
            cboStatus.DataSource = dtStatuses;
            cboStatus.DisplayMember = "Detail";
            cboStatus.ValueMember = "ID";
        }

        private void btnAssociate_Click(object sender, EventArgs e)
        {
            int assetNumber;
            // Empty or non-numeric text such as "12a" stops here, so the service is never called;
            // the label text gives the prompt "Please enter the asset number.".
            if (!int.TryParse(txtAssetNumber.Text, out assetNumber))
            {
                MessageBox.Show($"Please enter the {lblAssetNumber.Text.ToLower()}.", "Associate", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The status goes to the service as its displayed text (cboStatus.Text), not as the
            // bound ID value.
            string strResult = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.MobilePatrolDiscovery)
                .SetDiscoveryAssetAssociation(assetNumber, cboStatus.Text, QueueAssetSuggestionID);

            // The service echoes the suggestion ID on success, for example 1234 gives "1234"; the
            // invariant culture keeps that text independent of the user's regional settings.
            if (strResult == QueueAssetSuggestionID.ToString(CultureInfo.InvariantCulture))
            {
                // Setting DialogResult on a modal form closes it and returns OK to the caller of
                // ShowDialog.
                DialogResult = DialogResult.OK;
                return;
            }

            DataSet ds = Helper.ReturnDsFromString(strResult);
            string strMessages = string.Empty;
            // Each Description is appended after a newline, except the first, so rows "A" and "B"
            // give "A\nB".
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if (strMessages.Length > 0) strMessages += "\n";
                strMessages += row["Description"];
            }
            MessageBox.Show(strMessages, "Error creating association", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }
}
