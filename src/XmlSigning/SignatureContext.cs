namespace XmlSigning
{
    internal class SignatureContext
    {
        public virtual System.Xml.XmlDocument dlEwuWm1e8n() { throw new System.NotSupportedException(); }
        public virtual string QdIwu72kXZY() { throw new System.NotSupportedException(); }
        public virtual void SSwwuaQUIkl(System.Xml.XmlDocument document) { throw new System.NotSupportedException(); }
    }
}
