using IVisitorBase = axVwQTT4QEnNhH3We1q.VSIEiSTliue1HZNnAMl;
using IElementListener = tD13FkTjuuf6aYZEi5G.UZnFIQT04hILvXH7HxQ;
using VisitedElement = gary0gr4OcLPO7sZpqJ.MdFW0grlcfT7b0Dv8f6;
using VisitContext = itbQWAkEc5wFGNfZCEK.Ja2Q9FkpsJoKemAvjSH;

namespace Visitors
{
    /// <summary>
    /// Joins the visitor and listener contracts; depth gives the nesting level of the element
    /// visited.
    /// </summary>
    internal interface IVisitor : IVisitorBase, IElementListener
    {
        void Visit(VisitedElement element, VisitContext context, int depth);
    }
}
