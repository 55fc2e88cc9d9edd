namespace Exceptions
{
    internal class SignatureArgumentException : System.Exception
    {
        public SignatureArgumentException(string message) : base(message) { }
    }
}
