namespace Crypto
{
    internal class UnwrapperFactory
    {
        public static Crypto.IKeyUnwrapper Create(string algorithm) { throw new System.NotSupportedException(); }
    }
}
