namespace jjxbdAY68nY6SdXSJLG
{
    internal class TextMessageHandler : RpLP471r4MWqje0We3r.IMessageHandler
    {
        public TextMessageHandler() { }
    }
}
