/*
 * Holds sheet tracker items in a list kept in the order they were added, and looks one up by sheet
 * name.
 */
using System.Linq;
using System.Collections;
namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    public class SheetTracker
    {

        internal System.Collections.ArrayList arlSheetTrackerList;
        public SheetTracker()
        {
            arlSheetTrackerList = new System.Collections.ArrayList();
        }

        public System.Collections.ArrayList SheetTrackerList
        {
            get { return arlSheetTrackerList; }
        }

        public void AddSheetTracker(SheetTrackerItem SingleSheetTrackerItem)
        {
            arlSheetTrackerList.Add(SingleSheetTrackerItem);
      
        }

        /// <summary>
        /// Returns the first item whose SheetName matches exactly and case-sensitively, or null
        /// when nothing matches. AddSheetTracker never checks names, so if two items share a name,
        /// the one added first wins.
        /// </summary>
        public SheetTrackerItem FindSheetTrackerItem(string FriendlySheetName)
        {
            return arlSheetTrackerList
            .Cast<SheetTrackerItem>()
            .Where(t => t.SheetName == FriendlySheetName)
            .FirstOrDefault();
        }

    }//public class SheetTracker

}
