
/*
 * Declares resolving a name to a resolved entry.
 */
namespace Resolvers
{
    internal interface IResolver
    {
        ResolvedEntry ResolveName(string name);
    }
}
