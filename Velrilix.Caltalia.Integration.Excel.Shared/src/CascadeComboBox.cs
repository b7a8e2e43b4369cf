/*
 * A ComboBox that can be chained to a child ComboBox for cascading lists. It carries binding
 * metadata (list table, bound ID and columns, lookup flags) for other code to read. After each
 * selection change it shows its current text as a tooltip.
 */
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    public class CascadeComboBox : ComboBox
    {
        private readonly ToolTip tooltip = new ToolTip();

        public CascadeComboBox()
        {
            this.SelectedIndexChanged += new System.EventHandler(this.CascadeComboBox_SelectedIndexChanged);
        }

        private void CascadeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            tooltip.SetToolTip(this, this.Text);
        }

        public ComboBox CascadedComboBox { get; private set; }
        public ComboBox ParentComboBox { get; private set; }
        public string SecondaryParentColumnName { get; set; }
        public string ListTable { get; set; }
        public object BoundID { get; set; }
        public string BoundColumn { get; set; }
        public string LookupColumn { get; set; }
        public bool UseLookUpFunction { get; set; }

        public bool UseLookupMultiValueEntry { get; set; }

        /// <summary>
        /// Links both directions. Passing null clears only this box's CascadedComboBox and leaves
        /// any earlier child's ParentComboBox set.
        /// </summary>
        public void SetCascadedComboBox(CascadeComboBox Child)
        {
            CascadedComboBox = Child;
            if (Child != null) Child.ParentComboBox = this;
        }

    }
}
