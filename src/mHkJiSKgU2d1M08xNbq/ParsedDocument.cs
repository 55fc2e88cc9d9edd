namespace mHkJiSKgU2d1M08xNbq
{
    internal class ParsedDocument
    {
    }
}
