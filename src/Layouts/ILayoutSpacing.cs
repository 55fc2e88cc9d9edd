/*
 * Declares readable and writable float spacing before and after an element.
 */
namespace Layouts
{
    internal interface ILayoutSpacing
    {
        float SpacingBefore { get; set; }

        float SpacingAfter { get; set; }
    }
}
