/*
 * Declares a sink that is set up with a buffer and then appended to.
 */
namespace Sinks
{
    internal interface IBufferSink
    {
        void Initialize(byte[] buffer);

        void Append(byte[] data);
    }
}
