
/*
 * Declares a keyed incremental reader: Initialize it, feed it through Update and BlockUpdate, then
 * finish with DoFinal into output; GetMacSize and Reset are also provided.
 */
namespace Readers
{
    internal interface IReader
    {
        void Initialize(IKeySource parameters);

        string Name();

        int GetMacSize();

        void Update(byte input);

        void BlockUpdate(byte[] input, int inOff, int length);

        int DoFinal(byte[] output, int outOff);

        void Reset();
    }
}
