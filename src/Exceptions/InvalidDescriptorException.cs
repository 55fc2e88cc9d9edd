namespace Exceptions
{
    internal class InvalidDescriptorException : System.Exception
    {
        public InvalidDescriptorException(string message) : base(message) { }
    }
}
