namespace MessageRouting
{
    internal class PayloadHandler : IMessageHandler
    {
        public PayloadHandler(string data, BufferedReader reader) { }
    }
}
