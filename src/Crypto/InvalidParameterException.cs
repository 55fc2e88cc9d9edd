namespace Crypto
{
    internal class InvalidParameterException : System.Exception
    {
    }
}
