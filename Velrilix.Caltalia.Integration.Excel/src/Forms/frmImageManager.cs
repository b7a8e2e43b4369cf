/*
 * Displays the image the web service holds for one sheet row, found by entity name, row id and
 * image type, and replaces it with a local file. Changing the type in the combo box fetches that
 * image, and the form's Load picks the first type, which starts the first fetch. Browse only fills
 * the path box. Upload sends that file's bytes for the selected type and then fetches again.
 * Failures show as text in the status label instead of escaping the handlers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;

namespace Velrilix.Caltalia.Integration.Excel.Forms
{
    /// <summary>Shows the image the service holds for a row of a sheet, and stores a new one from a file.</summary>
    public class frmImageManager : Form
    {
        private readonly int _lineId;
        private readonly SheetTrackerItem _sti;
        private readonly ComboBox cboImageType = new ComboBox { Name = "cboImageType", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 12), Size = new Size(120, 21) };
        private readonly PictureBox pbImage = new PictureBox { Name = "pbImage", Location = new Point(12, 42), Size = new Size(400, 300), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        private readonly Label lblStatus = new Label { Name = "lblStatus", Location = new Point(12, 348), Size = new Size(400, 18) };
        private readonly TextBox txtFile = new TextBox { Name = "txtFile", Location = new Point(12, 372), Size = new Size(238, 20) };
        private readonly Button btnBrowse = new Button { Name = "btnBrowse", Text = "Browse...", Location = new Point(256, 370), Size = new Size(75, 23) };
        private readonly Button btnUpload = new Button { Name = "btnUpload", Text = "Upload", Location = new Point(337, 370), Size = new Size(75, 23) };

        public frmImageManager(int lineId, string sheetName, SheetTrackerItem sti)
        {
            _lineId = lineId;
            _sti = sti;
            Text = string.Format("Image of row {0} on {1}", lineId, sheetName);
            ClientSize = new Size(424, 404);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            cboImageType.Items.AddRange(new object[] { "Front", "Rear" });
            Controls.AddRange(new Control[] { new Label { Text = "Image:", Location = new Point(12, 15), AutoSize = true }, cboImageType, pbImage, lblStatus, txtFile, btnBrowse, btnUpload });
            cboImageType.SelectedIndexChanged += (sender, e) => ShowImage();
            btnBrowse.Click += btnBrowse_Click;
            btnUpload.Click += btnUpload_Click;
            // SelectedIndex starts at -1, so setting 0 here raises SelectedIndexChanged and loads
            // the first image when the form opens.
            Load += (sender, e) => cboImageType.SelectedIndex = 0;
        }

        /// <summary>
        /// Turns the combo box position into the 1-based type the service takes: Front at index 0
        /// gives 1, and Rear at index 1 gives 2.
        /// </summary>
        private int ImageType => cboImageType.SelectedIndex + 1;

        private void ShowImage()
        {
            try
            {
                var image = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.DataIntegration).GetImageByType(_sti.EntityName, _lineId, ImageType);
                // A null or empty array means there is no stored image. The MemoryStream is not
                // disposed because the Image reads from it for its lifetime.
                pbImage.Image = image == null || image.Length == 0 ? null : Image.FromStream(new MemoryStream(image));
                lblStatus.Text = pbImage.Image == null ? "There is no image." : string.Empty;
            }
            catch (Exception ex)
            {
                // Cleared so that an image of the other type is not left on screen beside the
                // error.
                pbImage.Image = null;
                lblStatus.Text = ex.Message;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.gif;*.bmp" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) txtFile.Text = dialog.FileName;
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty or missing path throws here, and its message lands in the status label.
                var image = File.ReadAllBytes(txtFile.Text);
                if (!Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.DataIntegration).SetImageForType(_sti.EntityName, _lineId, ImageType, image))
                {
                    lblStatus.Text = "The image was not stored.";
                    return;
                }
                // Fetches again so the picture shows the stored image rather than the local file.
                ShowImage();
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
            }
        }
    }
}
