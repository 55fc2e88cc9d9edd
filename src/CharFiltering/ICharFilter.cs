namespace CharFiltering
{
    internal interface ICharFilter
    {
    }
}
