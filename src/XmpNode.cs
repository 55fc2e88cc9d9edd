internal class XmpNode
{
    public string Name;
    public string Value;
    public virtual int GetChildrenLength() { throw new System.NotSupportedException(); }
    public virtual System.Collections.IEnumerator IterateChildren() { throw new System.NotSupportedException(); }
    public virtual System.Collections.IEnumerator IterateQualifier() { throw new System.NotSupportedException(); }
    public virtual bool HasChildren() { throw new System.NotSupportedException(); }
    public virtual bool HasQualifier() { throw new System.NotSupportedException(); }
    public virtual nIeHUqMHZb27ARkgoYO.OutputOptions GetOptions() { throw new System.NotSupportedException(); }
}
