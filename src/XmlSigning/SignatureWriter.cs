namespace XmlSigning
{
    internal class SignatureWriter
    {
        public virtual XmlSigning.SignatureContext pQMwmNBHq7D() { throw new System.NotSupportedException(); }
        public virtual void Close() { throw new System.NotSupportedException(); }
        public virtual void hUSwm5JiDHw(ImageRoute certificate) { throw new System.NotSupportedException(); }
        public virtual ImageRoute evcwmB8wDD7() { throw new System.NotSupportedException(); }
        public virtual System.DateTime VYSwm4ZQHAw() { throw new System.NotSupportedException(); }
        public virtual string ECWwmSI0JMH() { throw new System.NotSupportedException(); }
        public virtual string skOwm9JcHqm() { throw new System.NotSupportedException(); }
        public virtual Xml.IXmlSource HUowmKSYbZT() { throw new System.NotSupportedException(); }
    }
}
