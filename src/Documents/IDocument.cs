using System.Collections;
using dY1taxZ19uJNRr9gsFq;
using JVQQQK4MLmSayoir8VU;
using kfipiLT6wVk3SLu4e0H;
using oRjc5NCjREh2e7aWurX;
using Streams;
using tNXwUo4lZtu3KrnQtFq;
using Wrappers;

namespace Documents
{
    /// <summary>
    /// Document model holding fonts, images and metadata plus its writer, filter chain, wrapper and
    /// pipe.
    /// </summary>
    internal interface IDocument
    {
        /// <summary>
        /// Initialize with a payload buffer before loading data.
        /// </summary>
        void Initialize(PayloadBuffer buffer);

        OpcodeKind[] GetFonts();

        StateFlag[] GetImages();

        IDictionary GetMetadata();

        void Load(byte[] data);

        void AddFont(OpcodeKind font);

        void AddImage(StateFlag image);

        /// <summary>
        /// Turns compression of the output on or off.
        /// </summary>
        void SetCompressed(bool compressed);

        void SetMetadata(IDictionary metadata);

        IStreamWriter GetStreamWriter();

        ReadResult GetFilterChain();

        IStreamWrapper GetStreamWrapper();

        Transform GetPipe();
    }
}
