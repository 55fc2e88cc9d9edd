/*
 * Declares a parser initialized with a segment kind that reads bytes into caller buffers.
 */
using Segments;

namespace Parsers
{
    internal interface IParser
    {
        void Initialize(SegmentKind kind);

        string GetSource();

        int ReadBytes(byte[] buffer, int offset);

        int ReadAll(byte[] buffer);
    }
}
