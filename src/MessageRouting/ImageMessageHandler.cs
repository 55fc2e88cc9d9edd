namespace MessageRouting
{
    internal class ImageMessageHandler : IMessageHandler
    {
        public ImageMessageHandler() { }
    }
}
