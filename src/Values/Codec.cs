namespace Values
{
    internal class Codec
    {
        public static ParsedDocument Parse(string text) { throw new System.NotSupportedException(); }
        public static string Format(ParsedDocument doc) { throw new System.NotSupportedException(); }
    }
}
