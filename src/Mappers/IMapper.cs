/*
 * Declares a mapper that turns an archive reader into mapped items.
 */
using App.Archive;

namespace Mappers
{
    internal interface IMapper
    {
        MappedItem[] MapToItems(ArchiveReader reader);
    }
}
