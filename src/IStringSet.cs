internal interface IStringSet
{
    void Add(string s);
    bool Contains(string s);
}
