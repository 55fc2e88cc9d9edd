namespace XmlSigning
{
    internal class SignatureWriter
    {
        private ImageRoute certificate;
        public virtual XmlSigning.SignatureContext pQMwmNBHq7D() { throw new System.NotSupportedException(); }
        public virtual void Close() { throw new System.NotSupportedException(); }
        /// <summary>Sets the signer certificate that evcwmB8wDD7 gives back.</summary>
        public virtual void hUSwm5JiDHw(ImageRoute certificate) { this.certificate = certificate; }
        public virtual ImageRoute evcwmB8wDD7() { return certificate; }
        public virtual System.DateTime VYSwm4ZQHAw() { throw new System.NotSupportedException(); }
        public virtual string ECWwmSI0JMH() { throw new System.NotSupportedException(); }
        public virtual string skOwm9JcHqm() { throw new System.NotSupportedException(); }
        public virtual Xml.IXmlSource HUowmKSYbZT() { throw new System.NotSupportedException(); }
    }
}
