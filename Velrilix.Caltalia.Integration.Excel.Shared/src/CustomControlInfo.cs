/*
 * Plain data holder for an entity name, a cabinet flag and a lookup name.
 */
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    public class CustomControlInfo
    {
        public string Entity { get; set; }
        public bool Cabinet { get; set; }
        public string LookUpName{ get; set; }
    }
}
