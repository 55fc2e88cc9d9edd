namespace PdfObjects
{
    /// <summary>A PDF boolean, written true or false.</summary>
    internal class BooleanToken : Token
    {
        /// <summary>
        /// The parser returns these shared instances for the true and false keywords instead of
        /// creating new ones.
        /// </summary>
        public static BooleanToken True = new BooleanToken(true);
        public static BooleanToken False = new BooleanToken(false);

        private readonly bool value;

        public BooleanToken(bool value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value ? "true" : "false";
        }
    }
}
