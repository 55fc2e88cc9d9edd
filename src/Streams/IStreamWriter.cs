/*
 * Declares a writer framed by Begin and End that emits a header, cross-reference entries and
 * objects, takes Stream arguments, flushes, and returns bytes.
 */
using System.IO;

namespace Streams
{
    internal interface IStreamWriter
    {
        void Begin();

        void WriteHeader(HeaderDictionary pdfLiteralDictionary);

        void End();

        void WriteStream(Stream output);

        void WriteEntry(XrefEntry pdfXref);

        void Flush();

        void WriteObject(IWritableObject pdfObject);

        void WriteFrom(Stream outStream);

        byte[] ToBytes();
   }
}
