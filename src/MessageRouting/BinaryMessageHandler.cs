namespace MessageRouting
{
    internal class BinaryMessageHandler : IMessageHandler
    {
        public BinaryMessageHandler() { }
    }
}
