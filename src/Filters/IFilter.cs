
/*
 * Declares a keyed byte filter that transforms one byte through ReturnByte, or a range into an
 * output buffer at outOff.
 */
namespace Filters
{
    internal interface IFilter
    {
        string Name();

        void Initialize(bool forEncryption, IKeySource parameters);

        byte ReturnByte(byte input);

        void ProcessBytes(byte[] input, int inOff, int length, byte[] output, int outOff);

        void Reset();
    }
}
