/*
 * Extends the codec contract with an enabled check and getting and setting a raw key.
 */
using Codecs;

namespace Cryptography
{
    internal interface ICryptoStream : ICodec
    {
        bool IsEnabled();

        byte[] GetKey();

        void SetKey(byte[] key);
    }
}
