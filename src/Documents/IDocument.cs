/*
 * Declares a document model that is initialized from a PayloadBuffer or loaded from bytes. It
 * holds font and image arrays, a metadata dictionary and a compression switch, and exposes its
 * stream writer, filter chain, stream wrapper and pipe.
 */
using System.Collections;
using Codec;
using Streams;
using Wrappers;

namespace Documents
{
    internal interface IDocument
    {
        void Initialize(PayloadBuffer buffer);

        OpcodeKind[] GetFonts();

        StateFlag[] GetImages();

        IDictionary GetMetadata();

        void Load(byte[] data);

        void AddFont(OpcodeKind font);

        void AddImage(StateFlag image);

        void SetCompressed(bool compressed);

        void SetMetadata(IDictionary metadata);

        IStreamWriter GetStreamWriter();

        ReadResult GetFilterChain();

        IStreamWrapper GetStreamWrapper();

        Transform GetPipe();
    }
}
