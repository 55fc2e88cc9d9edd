namespace TaggedValues
{
    internal class ValueKind
    {
    }
}
