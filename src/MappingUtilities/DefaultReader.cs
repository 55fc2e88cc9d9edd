namespace MappingUtilities
{
    internal class DefaultReader
    {
        public DefaultReader() { }
    }
}
