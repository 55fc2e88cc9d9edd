namespace Streams
{
    internal class HeaderDictionary
    {
    }
}
