/*
 * Builds a fixed chain of cipher objects, set up once for encryption or decryption with a key and
 * IV, then used by feeding input in chunks through Read and calling Finish once to flush what the
 * transform still holds.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.Cipher
{
    class CipherStream
    {
        TransformStream _transform;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CipherStream(bool forEncryption, byte[] key, byte[] iv)
        {
            // Bootstrap initialization runs before any cipher object is built.
            Bootstrap.Bootstrapper.Initialize();

            ICipher engine = new CipherCore();
            ICipher mode = new CipherMode(engine);
            _transform = new TransformStream(mode);

            KeyMaterial keyMaterial = new KeyMaterial(key);
            CipherParameters parameters = new CipherParameters(keyMaterial, iv);

            _transform.Init(forEncryption, parameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] Read(byte[] input, int offset, int length)
        {
            // Size can be zero while the transform is still holding input; output then stays null,
            // null is passed on and returned, and ProcessBytes' written count is ignored.
            int size = _transform.GetUpdateOutputSize(length);

            byte[] output = null;
            if (size > 0)
            {
                output = new byte[size];
            }
            else
            {
                size = 0;
            }

            _transform.ProcessBytes(input, offset, length, output, 0);

            return output;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] Finish()
        {
            // Asks for room for only what remains inside the transform.
            int size = _transform.GetOutputSize(0);

            byte[] buffer = new byte[size];

            int written = 0;
            try
            {
                written = _transform.DoFinal(buffer, 0);
            }
            catch
            {
                throw;
            }

            byte[] result;
            // DoFinal may write fewer bytes than estimated, so the result is trimmed to exactly
            // the written count.
            if (written != buffer.Length)
            {
                result = new byte[written];

                Array.Copy(buffer, 0, result, 0, written);
                return result;
            }

            return buffer;
        }
    }
}
