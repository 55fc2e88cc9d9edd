namespace XmlSigning
{
    internal class SignatureWriter
    {
        /// <summary>
        /// Null until SetCertificate is called. The last value set wins.
        /// </summary>
        private ImageRoute certificate;
        public virtual XmlSigning.SignatureContext GetContext() { throw new System.NotSupportedException(); }
        public virtual void Close() { throw new System.NotSupportedException(); }
        /// <summary>Sets the signer certificate that GetCertificate gives back.</summary>
        public virtual void SetCertificate(ImageRoute certificate) { this.certificate = certificate; }
        public virtual ImageRoute GetCertificate() { return certificate; }
        public virtual System.DateTime GetSigningTime() { throw new System.NotSupportedException(); }
        public virtual string GetDescription() { throw new System.NotSupportedException(); }
        public virtual string GetMimeType() { throw new System.NotSupportedException(); }
        public virtual Xml.IXmlSource GetXmlSource() { throw new System.NotSupportedException(); }
    }
}
