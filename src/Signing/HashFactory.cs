namespace Signing
{
    internal class HashFactory
    {
        public static Codecs.ICodec Create(string name) { throw new System.NotSupportedException(); }
    }
}
