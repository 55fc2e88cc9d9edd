/*
 * Declares a source that returns a non-generic collection for a given record.
 */
using Records;

namespace Collections
{
    internal interface ICollectionSource
    {
        System.Collections.ICollection GetCollection(IRecord record);
    }
}
