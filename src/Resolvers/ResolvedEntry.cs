namespace Resolvers
{
    /// <summary>
    /// Declares no members, so instances carry no state of their own.
    /// </summary>
    internal class ResolvedEntry
    {
    }
}
