namespace Sinks
{
    internal class OutputNode
    {
    }
}
