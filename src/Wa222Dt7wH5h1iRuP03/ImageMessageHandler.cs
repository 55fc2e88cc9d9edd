namespace Wa222Dt7wH5h1iRuP03
{
    internal class ImageMessageHandler : RpLP471r4MWqje0We3r.IMessageHandler
    {
        public ImageMessageHandler() { }
    }
}
