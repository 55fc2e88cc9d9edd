namespace TaggedValues
{
    internal class ValueFormat
    {
    }
}
