namespace hvdb
{
    /// <summary>
    /// One combo box entry: the text shown and the database ID behind it.
    /// </summary>
    public class AddValue
    {
        private string display;
        private int value;

        public AddValue(string display, int value)
        {
            this.display = display;
            this.value = value;
        }

        public string Display
        {
            get { return display; }
        }

        public int Value
        {
            get { return value; }
        }
    }
}
