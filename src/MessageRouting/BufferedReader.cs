namespace MessageRouting
{
    internal class BufferedReader
    {
        public BufferedReader(MappingUtilities.DefaultReader inner) { }
    }
}
