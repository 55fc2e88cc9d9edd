/*
 * Declares an iterator-producing node that can also report its parent iterator.
 */
using Iterators;

namespace Nodes
{
    internal interface INode : IIterator
    {
        IIterator GetParent();
    }
}
