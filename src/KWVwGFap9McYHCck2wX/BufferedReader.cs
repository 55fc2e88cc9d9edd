namespace KWVwGFap9McYHCck2wX
{
    internal class BufferedReader
    {
        public BufferedReader(MappingUtilities.DefaultReader inner) { }
    }
}
