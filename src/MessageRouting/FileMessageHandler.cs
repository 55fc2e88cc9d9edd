namespace MessageRouting
{
    internal class FileMessageHandler : IMessageHandler
    {
        public FileMessageHandler() { }
    }
}
