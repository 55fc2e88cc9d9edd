namespace SessionState
{
    internal class StateBag : PdfObjects.ElementBase
    {
        public StateBag() { }
        public virtual void ScopeName(string name) { throw new System.NotSupportedException(); }
    }
}
