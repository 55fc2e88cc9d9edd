namespace TaggedValues
{
    internal enum ValueFormat
    {
    }
}
