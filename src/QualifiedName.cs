internal class QualifiedName
{
    public QualifiedName(string qname) { }
    public virtual bool HasPrefix() { throw new System.NotSupportedException(); }
    public virtual string GetPrefix() { throw new System.NotSupportedException(); }
}
