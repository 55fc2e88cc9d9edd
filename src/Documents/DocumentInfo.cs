namespace Documents
{
    internal class DocumentInfo
    {
        public DocumentInfo() { }
        public DocumentInfo(object properties) { }
        public virtual object GetProperties() { throw new System.NotSupportedException(); }
        public virtual void SetFirstOption(bool value) { throw new System.NotSupportedException(); }
        public virtual void SetSecondOption(bool value) { throw new System.NotSupportedException(); }
    }
}
