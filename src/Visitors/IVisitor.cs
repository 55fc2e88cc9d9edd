
/*
 * Combines the two base contracts and adds visiting an element with context and depth.
 */
namespace Visitors
{
    internal interface IVisitor : IVisitorBase, IElementListener
    {
        void Visit(VisitedElement element, VisitContext context, int depth);
    }
}
