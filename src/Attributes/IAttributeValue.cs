
/*
 * Declares a read-only attribute value with its text, kind and language.
 */
namespace Attributes
{
    internal interface IAttributeValue
    {
        string Value { get; }

        OutputOptions GetKind();

        string Language { get; }
    }
}
