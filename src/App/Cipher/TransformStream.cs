namespace App.Cipher
{
    internal class TransformStream
    {
        public TransformStream(App.Cipher.ICipher cipher) { }
        public virtual void Init(bool forEncryption, App.Cipher.CipherParameters parameters) { throw new System.NotSupportedException(); }
        public virtual int GetUpdateOutputSize(int length) { throw new System.NotSupportedException(); }
        public virtual int GetOutputSize(int length) { throw new System.NotSupportedException(); }
        public virtual int ProcessBytes(byte[] input, int inOff, int length, byte[] output, int outOff) { throw new System.NotSupportedException(); }
        public virtual int DoFinal(byte[] output, int outOff) { throw new System.NotSupportedException(); }
    }
}
