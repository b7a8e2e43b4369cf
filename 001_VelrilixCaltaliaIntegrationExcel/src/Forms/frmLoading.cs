using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Shared.Forms
{
    public partial class frmLoading : Form
    {

        public frmLoading()
        {
            InitializeComponent();
        }
        
        public void ShowModal()
        {
            Show();
            Update();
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
