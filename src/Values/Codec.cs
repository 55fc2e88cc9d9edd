namespace Values
{
    internal class Codec
    {
        public static mHkJiSKgU2d1M08xNbq.ParsedDocument Parse(string text) { throw new System.NotSupportedException(); }
        public static string Format(mHkJiSKgU2d1M08xNbq.ParsedDocument doc) { throw new System.NotSupportedException(); }
    }
}
