namespace Values
{
    internal class TextEncoder
    {
        public static byte[] Decode(byte[] data) { throw new System.NotSupportedException(); }
        public static byte[] Encode(byte[] data) { throw new System.NotSupportedException(); }
    }
}
