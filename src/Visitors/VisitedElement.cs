namespace Visitors
{
    internal class VisitedElement
    {
    }
}
