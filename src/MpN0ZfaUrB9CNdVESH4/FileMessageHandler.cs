namespace MpN0ZfaUrB9CNdVESH4
{
    internal class FileMessageHandler : RpLP471r4MWqje0We3r.IMessageHandler
    {
        public FileMessageHandler() { }
    }
}
