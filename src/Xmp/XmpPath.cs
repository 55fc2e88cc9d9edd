namespace Xmp
{
    /// <summary>A list of path keys.</summary>
    internal class XmpPath
    {
        private readonly System.Collections.ArrayList keys = new System.Collections.ArrayList();
        public virtual int Size() { return keys.Count; }
        /// <summary>
        /// index must be below Size(), or ArrayList throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual object GetSegment(int index) { return keys[index]; }
        public virtual void Add(object item) { keys.Add(item); }
    }
}
