namespace TaggedValues
{
    internal enum ValueKind
    {
    }
}
