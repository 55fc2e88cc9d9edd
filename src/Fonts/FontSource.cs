namespace Fonts
{
    internal class FontSource
    {
        public virtual int GetKind() { throw new System.NotSupportedException(); }
        public virtual string GetName() { throw new System.NotSupportedException(); }
        public virtual bool IsEmbedded() { throw new System.NotSupportedException(); }
    }
}
