using System.IO;
using HeaderDictionary = pu53QstvO9xECLm2Z2J.diQ9hBtIeiE4A29C0Ef;
using XrefEntry = txBCyi8Fr7RVGuweAHv.aCDy2L8aMhsnNowmUtB;
using IWritableObject = i0IQkV4ob6Vlv9uYv4R.cIRLak4rIOHZvjfRseT;

namespace Streams
{
    /// <summary>
    /// Writes the pieces of a PDF in order: Begin, header, objects and cross-reference entries,
    /// then End.
    /// </summary>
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

        /// <summary>
        /// Returns the written bytes as an array; call Flush first if output is buffered.
        /// </summary>
        byte[] ToBytes();
   }
}
