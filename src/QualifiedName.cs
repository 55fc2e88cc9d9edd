/// <summary>The qualified name of a node, "prefix:localName"; the prefix is null when there is none.</summary>
internal class QualifiedName
{
    private readonly string prefix;

    public QualifiedName(string qname)
    {
        int colon = qname.IndexOf(':');
        if (colon >= 0)
        {
            prefix = qname.Substring(0, colon);
        }
    }

    public virtual bool HasPrefix() { return !string.IsNullOrEmpty(prefix); }
    public virtual string GetPrefix() { return prefix; }
}
