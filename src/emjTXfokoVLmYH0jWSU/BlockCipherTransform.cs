namespace emjTXfokoVLmYH0jWSU
{
    internal class BlockCipherTransform
    {
        public BlockCipherTransform() { }
        public virtual void MtBwsQ5Y1aj(byte[] key, int offset, int length) { throw new System.NotSupportedException(); }
        public virtual void DHDwsjiyL7Y(byte[] input, int inOff, int length, byte[] output, int outOff) { throw new System.NotSupportedException(); }
    }
}
