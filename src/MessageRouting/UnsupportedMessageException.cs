namespace MessageRouting
{
    internal class UnsupportedMessageException : System.Exception
    {
        public UnsupportedMessageException(string message) : base(message) { }
    }
}
