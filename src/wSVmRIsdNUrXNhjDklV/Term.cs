namespace wSVmRIsdNUrXNhjDklV
{
    internal class Term
    {
    }
}
