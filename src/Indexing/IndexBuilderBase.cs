namespace Indexing
{
    internal abstract class IndexBuilderBase
    {
        public abstract void DefineTag(App.Archive.ArchiveReader writer, Configuration.IndexContext document, Geometry.IndexOptions rect, string text);
    }
}
