namespace Values
{
    internal class Codec
    {
        public static Values.ParsedDocument Parse(string text) { throw new System.NotSupportedException(); }
        public static string Format(Values.ParsedDocument doc) { throw new System.NotSupportedException(); }
    }
}
