namespace gMSSf92oVoeYDN382FN
{
    internal class PayloadHandler : RpLP471r4MWqje0We3r.IMessageHandler
    {
        public PayloadHandler(string data, KWVwGFap9McYHCck2wX.BufferedReader reader) { }
    }
}
