/*
 * List entry for a ComboBox whose display text is Alias, because ToString returns it. Name, Group
 * and the image and location-filter flags ride along for code that reads the selected item.
 */
namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    public class ComboBoxItem
    {
        private string alias;

        public ComboBoxItem(string Name, string Alias, string Group, bool ContainsImage, bool FilterByLocation)
        {
            this.Name = Name;
            this.alias = Alias;
            this.Group = Group;
            this.ContainsImage = ContainsImage;
            this.FilterByLocation = FilterByLocation;
        }

        public string Name { get; set; }

        public string Alias
        {
            get { return this.alias; }
            set { this.alias = value; }
        }

        public string Group { get; set; }

        public bool ContainsImage { get; set; }

        public bool FilterByLocation { get; set; }

        public override string ToString()
        {
            return Alias;
        }
    }
}
