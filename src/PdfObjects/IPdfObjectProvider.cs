/*
 * Declares resolving a Token from an archive reference. The inherited object methods of any class
 * satisfy the Equals and GetHashCode members.
 */
using System;
using App.Archive;

namespace PdfObjects
{
    internal interface IPdfObjectProvider
    {
        Token GetPdfObject(ArchiveReader indirectReference);
        bool Equals(Object right);
        int GetHashCode();
    }
}
