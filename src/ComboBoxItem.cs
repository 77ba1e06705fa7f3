/*
 * Pairs a label, which ToString returns for display, with a separate identifier read back through
 * ID.
 */
namespace WatchMe
{
    public class ComboBoxItem
    {
        private string displayValue;
        private string id;

        public ComboBoxItem(string displayName, string ID)
        {
            // Both fields are set only here and have no setter, so an item never changes after
            // construction.
            displayValue = displayName;
            id = ID;
        }


        public string ID
        {
            get
            {
                return id;
            }
        }

        public override string ToString()
        {
            return displayValue;
        }

    }
}
