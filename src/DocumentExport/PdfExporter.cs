/*
 * Stores export settings as entries on a PDF element and then writes the element out. Each setter
 * records one value through SetEntry under a SymbolCode key. Booleans are stored as the shared
 * True or False tokens. ToPdf attaches the element to the archive reader and then hands writing to
 * the base class, so entries must be set before that call to be included.
 */
using System.IO;

namespace DocumentExport
{
	internal class PdfExporter : PdfObjects.ElementBase
	{

		/// <summary>
		/// These keys are built once, when the type first loads, from string table lookups. The
		/// setters below key their entries on SymbolCode members directly, not on these fields.
		/// </summary>
		public static Codes.SymbolCode AuthorKey = new Codes.SymbolCode(Resources.StringTable.GetString(90072)),
		TitleKey = new Codes.SymbolCode(Resources.StringTable.GetString(90088)),
		SubjectKey = new Codes.SymbolCode(Resources.StringTable.GetString(90112)),
		KeywordsKey = new Codes.SymbolCode(Resources.StringTable.GetString(90132)),
		CreatorKey = new Codes.SymbolCode(Resources.StringTable.GetString(90148)),
		ProducerKey = new Codes.SymbolCode(Resources.StringTable.GetString(90166)),
		CreationDateKey = new Codes.SymbolCode(Resources.StringTable.GetString(90182)),
		ModificationDateKey = new Codes.SymbolCode(Resources.StringTable.GetString(90200)),
		PageSizeKey = new Codes.SymbolCode(Resources.StringTable.GetString(90224)),
		MarginKey = new Codes.SymbolCode(Resources.StringTable.GetString(90246)),
		OrientationKey = new Codes.SymbolCode(Resources.StringTable.GetString(90268)),
		CompressionKey = new Codes.SymbolCode(Resources.StringTable.GetString(90290)),
		EmbedFontsKey = new Codes.SymbolCode(Resources.StringTable.GetString(90314));

		public virtual void EmbedFonts(bool value) { SetEntry(Codes.SymbolCode.EmbedFonts, value ? PdfObjects.BooleanToken.True : PdfObjects.BooleanToken.False); }
		public virtual void CompressStreams(bool value) { SetEntry(Codes.SymbolCode.CompressStreams, value ? PdfObjects.BooleanToken.True : PdfObjects.BooleanToken.False); }
		/// <summary>
		/// Any nonzero value becomes 1, so only two orientations are stored: Orientation(0) gives
		/// 0, while Orientation(2) or Orientation(-1) gives 1.
		/// </summary>
		public virtual void Orientation(int value) { SetEntry(Codes.SymbolCode.Orientation, new Metrics.IntegerToken(value == 0 ? 0 : 1)); }
		/// <summary>
		/// The float goes straight to the IntegerToken constructor, so any rounding is up to that
		/// type.
		/// </summary>
		public virtual void Margin(float value) { SetEntry(Codes.SymbolCode.Margin, new Metrics.IntegerToken(value)); }
		public virtual void Scale(float value) { SetEntry(Codes.SymbolCode.Scale, new Metrics.IntegerToken(value)); }
		public virtual void Grayscale(bool value) { SetEntry(Codes.SymbolCode.Grayscale, value ? PdfObjects.BooleanToken.True : PdfObjects.BooleanToken.False); }
		public virtual void Bookmarks(bool value) { SetEntry(Codes.SymbolCode.Bookmarks, value ? PdfObjects.BooleanToken.True : PdfObjects.BooleanToken.False); }
		/// <summary>
		/// Font and Watermark store the given symbol itself as the entry value, with no wrapping
		/// token.
		/// </summary>
		public virtual void Font(Codes.SymbolCode value) { SetEntry(Codes.SymbolCode.Font, value); }
		public virtual void Watermark(Codes.SymbolCode value) { SetEntry(Codes.SymbolCode.Watermark, value); }

		/// <summary>
		/// The attach call, with the value 6, comes before the base serialization.
		/// </summary>
		public override void ToPdf(App.Archive.ArchiveReader writer, Stream os) { App.Archive.ArchiveReader.Attach(writer, 6, this); base.ToPdf(writer, os); }
	}

}
