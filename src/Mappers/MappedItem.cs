namespace Mappers
{
    internal class MappedItem
    {
    }
}
