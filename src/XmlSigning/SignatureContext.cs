namespace XmlSigning
{
    internal class SignatureContext
    {
        private System.Xml.XmlDocument document;
        /// <summary>The document being signed.</summary>
        public virtual System.Xml.XmlDocument GetDocument() { return document; }
        public virtual string GetEncoding() { throw new System.NotSupportedException(); }
        /// <summary>Takes the signed document back (sets what GetDocument returns).</summary>
        public virtual void SetDocument(System.Xml.XmlDocument document) { this.document = document; }
    }
}
