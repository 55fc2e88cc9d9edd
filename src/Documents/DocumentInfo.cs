namespace Documents
{
    internal class DocumentInfo
    {
        private readonly object properties;
        /// <summary>
        /// With this constructor, GetProperties returns null.
        /// </summary>
        public DocumentInfo() { }
        public DocumentInfo(object properties) { this.properties = properties; }
        public virtual object GetProperties() { return properties; }
        public virtual void SetFirstOption(bool value) { throw new System.NotSupportedException(); }
        public virtual void SetSecondOption(bool value) { throw new System.NotSupportedException(); }
    }
}
