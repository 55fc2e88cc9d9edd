namespace Crypto
{
    internal class UnsupportedAlgorithmException : System.Exception
    {
    }
}
