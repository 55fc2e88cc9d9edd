namespace Expressions
{
    internal class Term
    {
    }
}
