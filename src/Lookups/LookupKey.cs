namespace Lookups
{
    internal class LookupKey
    {
    }
}
