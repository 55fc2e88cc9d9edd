/*
 * Declares a source that returns its text as a character array.
 */
namespace Text
{
    internal interface ITextSource
    {
        char[] ReadChars();
    }
}
