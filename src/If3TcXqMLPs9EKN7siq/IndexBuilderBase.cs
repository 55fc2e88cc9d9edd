namespace If3TcXqMLPs9EKN7siq
{
    internal abstract class IndexBuilderBase
    {
        public virtual void DefineTag(App.Archive.ArchiveReader writer, Configuration.IndexContext document, A7Z7rH6sNTewGHuwQTa.IndexOptions rect, string text) { throw new System.NotSupportedException(); }
    }
}
