namespace XmlSigning
{
    internal class SignatureContext
    {
        private System.Xml.XmlDocument document;
        /// <summary>The document being signed.</summary>
        public virtual System.Xml.XmlDocument dlEwuWm1e8n() { return document; }
        public virtual string QdIwu72kXZY() { throw new System.NotSupportedException(); }
        /// <summary>Takes the signed document back (sets what dlEwuWm1e8n returns).</summary>
        public virtual void SSwwuaQUIkl(System.Xml.XmlDocument document) { this.document = document; }
    }
}
