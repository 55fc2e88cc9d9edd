/*
 * Declares a label that exposes its text.
 */
namespace Labels
{
    internal interface ILabel
    {
        string GetText();
    }
}
