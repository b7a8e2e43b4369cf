/*
 * A borderless, centred picture shown during long work. ShowModal can disable a set of controls,
 * and CloseModal re-enables that same set before closing.
 */
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Shared.Forms
{
    public partial class frmDataLoadLogo : Form
    {
        /// <summary>
        /// The collection passed to ShowModal, kept so CloseModal enables the same controls; null
        /// when none was given.
        /// </summary>
        private Control.ControlCollection _disabledControls;

        public frmDataLoadLogo()
        {
            InitializeComponent();
        }
        
        public void ShowModal()
        {
            // Show returns at once, and Update paints the form before the caller's work occupies
            // the UI thread.
            Show();
            Update();
        }

        /// <summary>Shows the picture while the given controls (the Actions pane's) are disabled.</summary>
        public void ShowModal(Control.ControlCollection controls)
        {
            _disabledControls = controls;
            foreach (Control control in controls)
                control.Enabled = false;
            ShowModal();
        }

        /// <summary>Closes the picture and enables the controls ShowModal disabled.</summary>
        public void CloseModal()
        {
            // Every control in the collection is enabled, including any that were already disabled
            // before ShowModal.
            if (_disabledControls != null)
                foreach (Control control in _disabledControls)
                    control.Enabled = true;
            _disabledControls = null;
            Close();
        }

        public string LabelText
        {
            get
            {
                return label1.Text;
            }
            set
            {
                label1.Text = value;
            }
        }
    }
}
