namespace Registry
{
    /// <summary>
    /// Declares no members, so any class can implement it.
    /// </summary>
    internal interface IKeyRegistry
    {
    }
}
