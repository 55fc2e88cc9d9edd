namespace Rendering
{
    internal class DefaultTextStrategy : TextStrategy
    {
        /// <summary>
        /// Adds nothing to TextStrategy, so GetText still throws NotSupportedException.
        /// </summary>
        public DefaultTextStrategy() { }
    }
}
