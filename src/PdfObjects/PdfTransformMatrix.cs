namespace PdfObjects
{
    /// <summary>A piece of PDF written as its literal text.</summary>
    internal class PdfTransformMatrix : Token
    {
        private readonly string literal;

        public PdfTransformMatrix(string literal)
        {
            this.literal = literal;
        }

        public override string ToString()
        {
            return literal;
        }
    }
}
