namespace Crypto
{
    internal interface IKeyUnwrapper
    {
        void Init(bool forWrapping, IKeySource key);
        byte[] Unwrap(byte[] input, int inOff, int length);
    }
}
