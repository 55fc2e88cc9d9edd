namespace Crypto
{
    internal class DataLengthException : System.Exception
    {
    }
}
