/*
 * Declares handling of a render target with index options and images.
 */
using Geometry;
using Shapes;

namespace Rendering
{
    internal interface IRenderHandler
    {
        void Handle(RenderTarget target, IndexOptions options, DrawingContext[] images);
    }
}
