namespace Dispatch
{
    internal class ContentProcessor
    {
    }
}
