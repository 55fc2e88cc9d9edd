/*
 * Declares an incremental digest: bytes go in through Update or BlockUpdate, DoFinal writes the
 * result into outBytes at outOff, and GetDigestSize and GetByteLength report sizes.
 */
namespace Digests
{
    internal interface IDigest
    {
        string Name();

        int GetDigestSize();

        int GetByteLength();

        void Update(byte input);

        void BlockUpdate(byte[] input, int inOff, int length);

        int DoFinal(byte[] outBytes, int outOff);

        void Reset();
    }
}
