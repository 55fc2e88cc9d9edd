/*
 * Declares wrapping and unwrapping a stream, each returning a Stream.
 */
using System.IO;

namespace Wrappers
{
    internal interface IStreamWrapper
    {
        Stream Wrap(Stream stream);

        Stream Unwrap(Stream stream);
    }
}
