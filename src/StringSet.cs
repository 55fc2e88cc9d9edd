internal class StringSet : IStringSet
{
    private readonly System.Collections.Generic.HashSet<string> set = new System.Collections.Generic.HashSet<string>();

    public StringSet() { }

    /// <summary>
    /// Each item is cast to string, so a non-string item throws InvalidCastException. A duplicate
    /// is kept once.
    /// </summary>
    public StringSet(System.Collections.IEnumerable items)
    {
        foreach (string s in items)
        {
            set.Add(s);
        }
    }

    public void Add(string s) { set.Add(s); }
    public bool Contains(string s) { return set.Contains(s); }
}
