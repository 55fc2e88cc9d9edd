
/*
 * Declares a factory that returns a new Term for iteration.
 */
namespace Iterators
{
    internal interface IIterator
    {
        Term CreateIterator();
    }
}
