namespace hV7TBE7F4jA5GvQqrGm
{
    internal class StreamPayloadHandler : RpLP471r4MWqje0We3r.IMessageHandler
    {
        public StreamPayloadHandler(string data, KWVwGFap9McYHCck2wX.BufferedReader reader) { }
    }
}
