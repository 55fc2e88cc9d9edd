namespace Values
{
    internal class ParsedDocument
    {
    }
}
