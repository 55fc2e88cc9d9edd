namespace emSNpdlxsmw7Da9qdWd
{
    internal class rl0Nail92LcuTfTN6WG
    {
        public rl0Nail92LcuTfTN6WG(App.Archive.ArchiveReader writer) { }
    }
}
