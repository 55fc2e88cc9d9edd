using A7Z7rH6sNTewGHuwQTa;
using Shapes;
using RenderTarget = a1IcjwZ5Quwi9OkkNat.DHZKWFZDvMFp9mgdnaY;

namespace FJwXpBkly9mKVcn8Vkj
{
    /// <summary>
    /// Draws a set of images onto one target with the given options.
    /// </summary>
    internal interface IRenderHandler
    {
        void Handle(RenderTarget target, IndexOptions options, DrawingContext[] images);
    }
}
