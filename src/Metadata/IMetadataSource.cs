using DocumentInfo = sCJ8AqKU2dmocFtXgRX.lTKQ9gKEJ7yYLpj2qaf;

namespace Metadata
{
    /// <summary>
    /// Document information fields such as author, title and subject.
    /// </summary>
    internal interface IMetadataSource
    {
        string GetAuthor();

        string GetTitle();

        string GetSubject();

        DocumentInfo GetDocumentInfo();
    }
}
