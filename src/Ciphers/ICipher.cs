
/*
 * Declares a cipher contract: Initialize sets the direction and key source, ProcessByte and
 * ProcessBytes feed data, DoFinal completes processing, and Reset is provided.
 */
namespace Ciphers
{
    internal interface ICipher
    {
        string Name();

        void Initialize(bool forEncryption, IKeySource param);

        int GetBlockSize();

        /// <summary>
        /// GetOutputSize and GetUpdateOutputSize each turn an input length into an int, which lets
        /// callers size outBytes before the int-returning calls.
        /// </summary>
        int GetOutputSize(int len);

        int GetUpdateOutputSize(int len);

        /// <summary>
        /// ProcessByte, ProcessBytes and DoFinal each come in two kinds: array-returning forms, and
        /// int-returning forms that write into outBytes starting at outOff.
        /// </summary>
        byte[] ProcessByte(byte input);

        int ProcessByte(byte input, byte[] outBytes, int outOff);

        byte[] ProcessBytes(byte[] input);

        byte[] ProcessBytes(byte[] input, int inOff, int length);

        int ProcessBytes(byte[] inBytes, byte[] outBytes, int outOff);

        int ProcessBytes(byte[] inBytes, int inOff, int length, byte[] outBytes, int outOff);

        byte[] DoFinal();

        byte[] DoFinal(byte[] input);

        byte[] DoFinal(byte[] input, int inOff, int length);

        int DoFinal(byte[] outBytes, int outOff);

        int DoFinal(byte[] input, byte[] outBytes, int outOff);

        int DoFinal(byte[] input, int inOff, int length, byte[] outBytes, int outOff);

        void Reset();
    }
}
