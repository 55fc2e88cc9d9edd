using IWritableObject = i0IQkV4ob6Vlv9uYv4R.cIRLak4rIOHZvjfRseT;
using LookupKey = G7ubEpP9YYBBqg2yi4C.QyJxSCPGZHZJkj47nVU;

namespace Lookups
{
    /// <summary>
    /// Also a writable object, so a lookup can itself be written out alongside the entries it
    /// serves.
    /// </summary>
    internal interface IEntryLookup : IWritableObject
    {
        byte[] Find(LookupKey input);
    }
}
