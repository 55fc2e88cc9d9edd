namespace Streams
{
    internal class XrefEntry
    {
    }
}
