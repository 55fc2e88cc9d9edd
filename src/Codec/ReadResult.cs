namespace Codec
{
    internal class ReadResult
    {
    }
}
