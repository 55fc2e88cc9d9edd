/*
 * Declares a parameterized transform that exposes its digest and digests byte ranges.
 */
using Digests;

namespace Transforms
{
    internal interface ITransform
    {
        void Initialize(TransformParameters parameters);

        IDigest GetDigest();

        int DigestBytes(byte[] input, int inOff, int length);
    }
}
