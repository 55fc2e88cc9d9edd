namespace App.Archive
{
    internal class rl0Nail92LcuTfTN6WG
    {
        public rl0Nail92LcuTfTN6WG(ArchiveReader writer) { }
    }
}
