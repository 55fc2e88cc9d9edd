/*
 * Declares a source of target type, title, subject and document info.
 */
using Documents;

namespace Metadata
{
    internal interface IMetadataSource
    {
        string GetTargetType();

        string GetTitle();

        string GetSubject();

        DocumentInfo GetDocumentInfo();
    }
}
