/*
 * Builds a PDF object dictionary from a bitmap. It sets fixed entries, the bitmap's resources, and
 * an optional layer and group. It stores a transform matrix, or a shared default when the bitmap
 * has none. It renders the bitmap's bytes and records their length, then adds any extra entries
 * and assigns the object number.
 */
using System.Runtime.CompilerServices;
using PdfObjects;
using Shapes;
using Codes;

namespace PdfPageWriter
{
    internal class PdfPageObject : PageContentBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PdfPageObject(BitmapInfo bitmap, int objectNumber)
        {
            SetEntry(SymbolCode.xHuyHWSMOyx, SymbolCode.FKsyTwlfHdR);
            SetEntry(SymbolCode.tv9ytqRWKSc, SymbolCode.dody7zDhcWo);
            SetEntry(SymbolCode.QPgyxuKgbxa, bitmap.Resources);
            SetEntry(SymbolCode.AgVyuCPodaL, new PdfResourceDictionary(bitmap.vSBwI3CmsiH()));
            SetEntry(SymbolCode.jf3y1N0yJT9, OneValue);
            PdfArray matrix = bitmap.Matrix;
            if (bitmap.GetLayer() != null)
            {
                SetEntry(SymbolCode.Buwy0JC9Jfu, bitmap.GetLayer().qsEwH8Ellum());
            }
            if (bitmap.Group != null)
            {
                SetEntry(SymbolCode.qQLy1RHqEDg, bitmap.Group);
            }
            // A null matrix falls back to the static default, so every such object shares one
            // instance.
            if (matrix == null)
            {
                SetEntry(SymbolCode.jOQyBn1fgu9, DefaultMatrix);
            }
            else
            {
                SetEntry(SymbolCode.jOQyBn1fgu9, matrix);
            }
            // The bytes are rendered before the length entry so that entry matches
            // rawBytes.Length.
            rawBytes = bitmap.ToPdf(null);
            SetEntry(SymbolCode.GEdyB0hNE8k, new Metrics.IntegerToken(rawBytes.Length));
            if (bitmap.P0kwpDeeWK2() != null)
            {
                PutAll(bitmap.P0kwpDeeWK2());
            }
            SetObjectNumber(objectNumber);
        }
        /// <summary>
        /// Runs once before the type's first use, so OneValue and DefaultMatrix are set before any
        /// constructor reads them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PdfPageObject()
        {
            ZeroValue = new Metrics.IntegerToken(0);
            OneValue = new Metrics.IntegerToken(1);
            DefaultMatrix = new PdfTransformMatrix(Resources.StringTable.GetString(99454));
        }
        public static Metrics.IntegerToken ZeroValue;
        public static Metrics.IntegerToken OneValue;
        public static PdfTransformMatrix DefaultMatrix;
    }
}
