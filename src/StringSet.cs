internal class StringSet : IStringSet
{
    public StringSet() { }
    public StringSet(System.Collections.IEnumerable items) { }
    public void Add(string s) { throw new System.NotSupportedException(); }
    public bool Contains(string s) { throw new System.NotSupportedException(); }
}
