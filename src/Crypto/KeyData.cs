namespace Crypto
{
    internal class KeyData
    {
        public byte[] GetBytes() { throw new System.NotSupportedException(); }
    }
}
