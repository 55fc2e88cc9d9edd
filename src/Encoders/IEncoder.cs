/*
 * Declares an encoder that is keyed once, then writes data at absolute positions.
 */
namespace Encoders
{
    internal interface IEncoder
    {
        void Initialize(byte[] key);

        void EncodeAt(long position, byte[] data);
    }
}
