namespace Exceptions
{
    internal class InvalidSegmentException : System.Exception
    {
        public InvalidSegmentException(string message) : base(message) { }
    }
}
