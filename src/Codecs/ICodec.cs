
/*
 * Declares a keyed codec that is fed through Update or BlockUpdate, then produces or verifies a
 * MAC.
 */
namespace Codecs
{
    internal interface ICodec
    {
        string Name();

        void Initialize(bool forEncryption, IKeySource parameters);

        void Update(byte input);

        void BlockUpdate(byte[] input, int inOff, int length);

        byte[] GetMac();

        bool VerifyMac(byte[] mac);

        void Reset();
    }
}
