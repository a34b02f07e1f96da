namespace DraleRel
{
    /// <summary>
    /// A list item with a display text, which ToString gives, and a value.
    /// </summary>
    public class CmbItem2
    {
        private readonly string text;
        private readonly string value;

        public CmbItem2(string text, string value)
        {
            this.text = text;
            this.value = value;
        }

        public string Value()
        {
            return value;
        }

        public override string ToString()
        {
            return text;
        }
    }
}
