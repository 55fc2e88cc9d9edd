/*
 * Declares a writable object that returns bytes found for a lookup key.
 */
using Streams;

namespace Lookups
{
    internal interface IEntryLookup : IWritableObject
    {
        byte[] Find(LookupKey input);
    }
}
