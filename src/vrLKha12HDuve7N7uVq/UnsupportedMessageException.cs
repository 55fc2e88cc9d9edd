namespace vrLKha12HDuve7N7uVq
{
    internal class UnsupportedMessageException : System.Exception
    {
        public UnsupportedMessageException(string message) : base(message) { }
    }
}
