using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Helper = Velrilix.Caltalia.Integration.Excel.Shared.Helper;

namespace Velrilix.Caltalia.Integration.Excel.Networks.Forms
{
    /// <summary>
    /// This is the input box used by the user to enter the data type to be added.
    /// </summary>
    public partial class frmDataType : Form
    {
        private readonly string _sheetName;
        const string TypeMessage = "Network Port Data Type";

        /// <summary>
        /// Default constructor
        /// </summary>
        public frmDataType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor binding the form to a sheet
        /// </summary>
        public frmDataType(string bindingSheetName)
        {
            InitializeComponent();
            _sheetName = bindingSheetName;
        }

        /// <summary>
        /// Event handler for the click event of Add button.
        /// Collects the required data from input box and call Webservise to insert data to caltalia
        /// Update sync tracker object on sheet
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            ResetFields();

            if (!IsValidate()) { return; }

            var msg = "Are you sure you wish to add a new network port data type? \n\nPlease note that this new information will also be available to users within caltalia.";
            var dlgResult = MessageBox.Show(msg,
                "Confirm new network port data type", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

            if (dlgResult != DialogResult.Yes) return;

            //Code used to insert new network port data type

            var dtTypes = new DataTable("NetworkPortDataType");
            var colTypeID = new DataColumn("NetworkPortDataTypeID", typeof(int));
            var colDetail = new DataColumn("Detail");
            dtTypes.Columns.Add(colTypeID);
            dtTypes.Columns.Add(colDetail);

            var drw = dtTypes.NewRow();
            drw[0] = 0;
            drw[1] = txtInput.Text;
            dtTypes.Rows.Add(drw);

            try
            {
                var ws = Helper.GetWebService(Globals.ThisWorkbook.Credentials, ApplicationId.Networks);
                var msrDs = Helper.ReturnDsFromString(ws.InsertData(Helper.WriteDataRowXML(drw, null, null, null)));
                drw[0] = msrDs.Tables[0].Rows[0]["ID"];

                var sti = Globals.ThisWorkbook.DataManagerController.sheetTracker.FindSheetTrackerItem(_sheetName);
                var nrReturned = sti.LookUpDataSource.Tables["NetworkPortDataType"].NewRow();
                nrReturned[0] = drw[0];
                nrReturned[1] = drw[1];
                sti.LookUpDataSource.Tables["NetworkPortDataType"].Rows.Add(nrReturned);

                foreach (DataRow dr in sti.LookUpDataSource.Tables["NetworkPortDataType"]
                        .Select(null, null, DataViewRowState.Added))
                {
                    dr.AcceptChanges();
                }

                var message = string.Format(@"The {0} has been added successfuly.",TypeMessage.ToLower());
                MessageBox.Show(message, "Completed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch(Exception)
            {
                var err = string.Format(@"An error occurred while adding the {0}. Ensure that you have the required permissions to add a {0}.",TypeMessage.ToLower());
                Debug.Write(err);
                var title = string.Format("Error adding {0}", TypeMessage);
                MessageBox.Show(err, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Event handler for the click event of Cancel button.
        /// Closes the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Method to do input validation.
        /// </summary>
        private bool IsValidate()
        {
            if (txtInput.Text.Length == 0)
            {
                lblValidate.Text = "Please enter a valid network port data type.";
                lblValidate.Visible = true;
                lblAst.ForeColor = System.Drawing.Color.Red;
                txtInput.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// Method to reset the validation error messages and make controls into default status.
        /// </summary>
        private void ResetFields()
        {
            lblAst.ForeColor = System.Drawing.Color.Black;
            lblValidate.Visible = false;
        }
    }
}
