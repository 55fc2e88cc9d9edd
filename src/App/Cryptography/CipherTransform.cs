/*
 * Decrypts data chunk by chunk in one of two modes chosen by the revision number. For revisions 4
 * and 5 it keeps a copy of the key. It takes the first 16 bytes passed to Transform as an IV, then
 * builds a CipherStream and sends all later bytes to it, and TransformFinal finishes that stream.
 * Other revisions key a BlockCipherTransform once and run each chunk through it at once. Calls
 * must supply the data in stream order, because the IV buffer and its position carry over between
 * calls.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.Cryptography
{
    internal class CipherTransform
    {
        protected BlockCipherTransform cipher;

        protected App.Cipher.CipherStream decryptor;

        private byte[] key;

        private bool useAes;

        private bool initialized;

        private byte[] iv;

        private int ivPosition;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CipherTransform(byte[] key, int offset, int length, int revision)
        {
            this.iv = new byte[16];
            // Only revision 4 or 5 selects the buffered path; any other value uses the block
            // cipher.
            this.useAes = (revision == 4 || revision == 5);
            if (this.useAes)
            {
                this.key = new byte[length];
                Array.Copy(key, offset, this.key, 0, length);
            }
            else
            {
                this.cipher = new BlockCipherTransform();
                this.cipher.SetKey(key, offset, length);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] Transform(byte[] data, int offset, int length)
        {
            int count;
            if (this.useAes)
            {
                if (this.initialized)
                {
                    return this.decryptor.Read(data, offset, length);
                }
                // Copies only the bytes the IV still lacks; e.g. with 10 bytes stored and a
                // 20-byte chunk, 6 complete the IV and 14 remain for decryption.
                count = Math.Min(this.iv.Length - this.ivPosition, length);
                Array.Copy(data, offset, this.iv, this.ivPosition, count);
                offset += count;
                length -= count;
                this.ivPosition += count;
                if (this.ivPosition == this.iv.Length)
                {
                    this.decryptor = new App.Cipher.CipherStream(false, this.key, this.iv);
                    this.initialized = true;
                    // If the chunk only completed the IV, nothing is decrypted yet and null
                    // follows.
                    if (length > 0)
                    {
                        return this.decryptor.Read(data, offset, length);
                    }
                }
                // Null means the bytes were taken into the IV with no output, so callers must
                // allow for it.
                return null;
            }
            // On this path output is exactly as long as the input chunk.
            byte[] output = new byte[length];
            this.cipher.ProcessBytes(data, offset, length, output, 0);
            return output;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] TransformFinal()
        {
            // Until the IV is complete there is no decryptor, and nothing to finish.
            if (this.useAes && this.decryptor != null)
            {
                return this.decryptor.Finish();
            }
            return null;
        }
    }
}
