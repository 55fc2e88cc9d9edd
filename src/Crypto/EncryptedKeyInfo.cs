namespace Crypto
{
    internal class EncryptedKeyInfo
    {
        public virtual Crypto.KeyData GetKeyData() { throw new System.NotSupportedException(); }
    }
}
