namespace App.Cryptography
{
    internal class BlockCipherTransform
    {
        public BlockCipherTransform() { }
        public virtual void SetKey(byte[] key, int offset, int length) { throw new System.NotSupportedException(); }
        public virtual void ProcessBytes(byte[] input, int inOff, int length, byte[] output, int outOff) { throw new System.NotSupportedException(); }
    }
}
