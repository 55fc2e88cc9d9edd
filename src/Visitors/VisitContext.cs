namespace Visitors
{
    internal class VisitContext
    {
    }
}
