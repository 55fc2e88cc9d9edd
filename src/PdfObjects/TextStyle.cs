namespace PdfObjects
{
    /// <summary>An indirect reference: object number and generation, written "n g R".</summary>
    internal class TextStyle : Token
    {
        public readonly int Number;
        public readonly int Generation;

        public TextStyle(int number, int generation)
        {
            Number = number;
            Generation = generation;
        }

        /// <summary>
        /// Equality uses number and generation only, so separate instances for one object match as
        /// dictionary and set keys in PdfReader.
        /// </summary>
        public override bool Equals(object obj)
        {
            TextStyle other = obj as TextStyle;
            return other != null && other.Number == Number && other.Generation == Generation;
        }

        public override int GetHashCode()
        {
            // Reference 5 0 hashes to 155; equal references always give equal hashes.
            return Number * 31 + Generation;
        }

        public override string ToString()
        {
            return Number + " " + Generation + " R";
        }
    }
}
