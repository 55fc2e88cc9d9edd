namespace CUTSqCIgPwExCBd4jRS
{
    internal class BinaryMessageHandler : RpLP471r4MWqje0We3r.IMessageHandler
    {
        public BinaryMessageHandler() { }
    }
}
