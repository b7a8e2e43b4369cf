/*
 * A Windows Forms tree node that carries a numeric ID and a parent ID alongside its display text.
 */
namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    // I created this because we need to store the id for naviagtion purposes later
    // I know probably there is a better way of doing this, but this works. 
    public class TreeNodeItem : System.Windows.Forms.TreeNode
    {
        public int ID { get; set; }
        /// <summary>
        /// The constructor does not set this, so it stays 0 until assigned.
        /// </summary>
        public int ParentId { get; set; }

        public TreeNodeItem(string Description, int ID)
        {

            base.Text = Description;
            this.ID = ID;
        }
    }

}
