namespace TaggedValues
{
    internal class TextCodec
    {
        public static string Encode(string text, bool flag) { throw new System.NotSupportedException(); }
    }
}
