namespace MessageRouting
{
    internal class TextMessageHandler : IMessageHandler
    {
        public TextMessageHandler() { }
    }
}
