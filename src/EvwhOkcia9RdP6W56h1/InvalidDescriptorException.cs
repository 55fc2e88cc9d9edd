namespace EvwhOkcia9RdP6W56h1
{
    internal class InvalidDescriptorException : System.Exception
    {
        public InvalidDescriptorException(string message) : base(message) { }
    }
}
