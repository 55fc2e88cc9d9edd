namespace MessageRouting
{
    internal class StreamPayloadHandler : IMessageHandler
    {
        public StreamPayloadHandler(string data, BufferedReader reader) { }
    }
}
