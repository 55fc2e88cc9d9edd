using App.Archive;
using MappedItem = FLcghCkmgyE06CT0AuR.cpuTnEkf5ytdxieXqaA;

namespace Mappers
{
    /// <summary>
    /// Reads items out of an archive reader.
    /// </summary>
    internal interface IMapper
    {
        MappedItem[] MapToItems(ArchiveReader reader);
    }
}
