using ResolvedEntry = ywE1GJFZKDTHJU5Tsix.KafOhvFd4g7r9v1hK54;

namespace Resolvers
{
    /// <summary>
    /// Looks up an entry by name.
    /// </summary>
    internal interface IResolver
    {
        ResolvedEntry ResolveName(string name);
    }
}
