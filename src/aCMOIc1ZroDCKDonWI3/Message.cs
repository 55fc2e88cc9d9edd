namespace aCMOIc1ZroDCKDonWI3
{
    internal class Message
    {
        public string Id;
    }
}
