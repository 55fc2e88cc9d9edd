namespace TaggedValues
{
    internal class TextCodec
    {
        public static string fNNE0och25(string text, bool flag) { throw new System.NotSupportedException(); }
    }
}
