namespace Iterators
{
    internal class Term
    {
    }
}
