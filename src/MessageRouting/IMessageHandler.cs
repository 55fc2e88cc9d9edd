namespace MessageRouting
{
    internal interface IMessageHandler
    {
    }
}
