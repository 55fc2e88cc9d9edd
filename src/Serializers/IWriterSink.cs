/*
 * Declares writing from an archive reader within an index context.
 */
using App.Archive;
using Configuration;

namespace Serializers
{
    internal interface IWriterSink
    {
        void Write(ArchiveReader reader, IndexContext context);
    }
}
