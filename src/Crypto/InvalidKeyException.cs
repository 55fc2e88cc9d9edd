namespace Crypto
{
    internal class InvalidKeyException : System.Exception
    {
    }
}
