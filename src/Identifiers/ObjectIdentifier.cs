namespace Identifiers
{
    internal class ObjectIdentifier
    {
        public string Id { get; set; }
    }
}
