namespace Ciphers
{
    internal class Cipher2
    {
        public static byte[] Decrypt(string name, byte[] data) { throw new System.NotSupportedException(); }
        public static string Encode(byte[] data) { throw new System.NotSupportedException(); }
        public static byte[] GetBytes(string text) { throw new System.NotSupportedException(); }
    }
}
