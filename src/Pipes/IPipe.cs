
/*
 * Declares a keyed byte pipe. After Initialize, data goes in through the write or process methods,
 * DoFinal writes into output at outOff, ToArray returns bytes, and the size methods help callers
 * size their buffers.
 */
namespace Pipes
{
    internal interface IPipe
    {
        string Name();

        void Initialize(bool forEncryption, IKeySource parameters);

        int GetBlockSize();

        void WriteByte(byte input);

        void WriteBytes(byte[] input, int inOff, int length);

        int ProcessByte(byte input, byte[] output, int outOff);

        int ProcessBytes(byte[] input, int inOff, int length, byte[] output, int outOff);

        int DoFinal(byte[] output, int outOff);

        byte[] ToArray();

        int GetUpdateOutputSize(int length);

        int GetOutputSize(int length);

        void Reset();
    }
}
