namespace AOfZvx3q0q3KJKBEqTX
{
    /// <summary>A piece of PDF written as its literal text.</summary>
    internal class PdfTransformMatrix : aiNgXtkCa6YPjFSog44.Token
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
