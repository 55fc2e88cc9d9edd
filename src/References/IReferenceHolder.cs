/*
 * Declares access to a text style and a trailer token.
 */
using PdfObjects;

namespace References
{
    internal interface IReferenceHolder
    {
        TextStyle GetStyle();

        Token GetTrailer();
    }
}
