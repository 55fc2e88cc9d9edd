/*
 * Declares drawing of an image into a rectangle with rotation.
 */
using Shapes;

namespace Drawing
{
    internal interface IDrawingSurface
    {
        void DrawImageRect(DrawingContext image, float x, float y, float width, float height, float rotation);
    }
}
