/*
 * Declares an iterator-producing container that can also report its parent iterator.
 */
using Iterators;

namespace Containers
{
    internal interface IContainer : IIterator
    {
        IIterator GetParent();
    }
}
