namespace ElneRio
{
    /// <summary>
    /// One entry of a checked list box: the parameter item id, the value it stands for and the
    /// name shown in the list.
    /// </summary>
    public class ChkListItem
    {
        private int itemId;
        private string name;
        private string itemValue;

        public ChkListItem(int itemId, string name, string value, bool isChecked)
        {
            this.itemId = itemId;
            this.name = name;
            this.itemValue = value;
        }

        public int ItemId
        {
            get { return itemId; }
        }

        public string ItemValue
        {
            get { return itemValue; }
        }

        public override string ToString()
        {
            return name;
        }
    }
}
