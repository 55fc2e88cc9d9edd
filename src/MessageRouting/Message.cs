namespace MessageRouting
{
    internal class Message
    {
        public string Id;
    }
}
