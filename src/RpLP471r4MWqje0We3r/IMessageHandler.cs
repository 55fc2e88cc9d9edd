namespace RpLP471r4MWqje0We3r
{
    internal interface IMessageHandler
    {
    }
}
