namespace Rendering
{
    internal class TextStrategy
    {
        /// <summary>
        /// Throws NotSupportedException unless a subclass overrides it.
        /// </summary>
        public virtual string GetText() { throw new System.NotSupportedException(); }
    }
}
