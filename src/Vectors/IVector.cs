/*
 * Declares a byte vector with clear, append, and two byte-array accessors.
 */
namespace Vectors
{
    internal interface IVector
    {
        void Clear();

        void Append(byte[] data);

        byte[] ToBytes();

        byte[] GetSnapshot();
    }
}
