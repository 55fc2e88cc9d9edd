using System.Collections.Generic;
using System.IO;
using Geometry;
using PdfObjects;
using Codes;
using Imaging;
using Metrics;

namespace App.Archive {
	/// <summary>
	/// Writing: the body that numbers and writes the objects, the pages in Items, the
	/// images each written once, and the page tree, catalog, cross-reference table and trailer on
	/// Close.
	/// </summary>
	internal partial class ArchiveReader {
		private TextStyle pageTreeRoot;
		private readonly Dictionary<ImageBase, TextStyle> images = new Dictionary<ImageBase, TextStyle>();

		/// <summary>
		/// A writer that adds objects to a file that already holds <paramref name="offset"/>
		/// bytes and object numbers below <paramref name="firstNumber"/>, as an update does.
		/// </summary>
		internal static ArchiveReader ForUpdate(Stream stream, long offset, int firstNumber) {
			ArchiveReader writer = new ArchiveReader();
			writer.os = stream;
			writer.isOpen = true;
			writer.Body = new PdfBody(writer, stream, offset, firstNumber);
			return writer;
		}

		/// <summary>Writes the file header and creates the body.</summary>
		public override void Open() {
			base.Open();
			byte[] header = GetIsoBytes("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
			os.Write(header, 0, header.Length);
			Body = new PdfBody(this, os, header.Length, 1);
			pageTreeRoot = CreateReference();
		}

		/// <summary>Writes what the body content holds as the next page, of the given size.</summary>
		internal virtual void AddPage(IndexOptions size) {
			TextStyle page = CreateReference();
			WritePage(page, pageTreeRoot, size, BodyContent);
			Items.Add(page);
			ResetContents();
		}

		/// <summary>Writes a page whose content and resources are what was drawn on the context.</summary>
		internal virtual void WritePage(TextStyle page, TextStyle parent, IndexOptions size, Shapes.DrawingContext content) {
			ElementBase dictionary = new ElementBase();
			dictionary.SetEntry(new SymbolCode("Type"), new SymbolCode("Page"));
			dictionary.SetEntry(new SymbolCode("Parent"), parent);
			PdfArray box = new PdfArray();
			box.Add(new IntegerToken(0));
			box.Add(new IntegerToken(0));
			box.Add(new IntegerToken(size.Width));
			box.Add(new IntegerToken(size.Height));
			dictionary.SetEntry(new SymbolCode("MediaBox"), box);
			dictionary.SetEntry(new SymbolCode("Resources"), content.GetResources());
			PageContentBase stream = new PageContentBase(content.GetContent().ToByteArray());
			dictionary.SetEntry(new SymbolCode("Contents"), WriteValue(stream).GetIndirectReference());
			WriteValue(dictionary, page);
		}

		/// <summary>The reference of the image's XObject, written the first time it is asked for.</summary>
		internal virtual TextStyle AddImage(ImageBase image) {
			TextStyle reference;
			if (!images.TryGetValue(image, out reference)) {
				reference = WriteValue(image.ToXObject()).GetIndirectReference();
				images[image] = reference;
			}
			return reference;
		}

		/// <summary>Writes the page tree, the catalog, the information, the cross-reference table and the trailer, and closes the output.</summary>
		public override void Close() {
			ElementBase pages = new ElementBase();
			pages.SetEntry(new SymbolCode("Type"), new SymbolCode("Pages"));
			PdfArray kids = new PdfArray();
			foreach (TextStyle page in Items) {
				kids.Add(page);
			}
			pages.SetEntry(new SymbolCode("Kids"), kids);
			pages.SetEntry(new SymbolCode("Count"), new IntegerToken(Items.Count));
			WriteValue(pages, pageTreeRoot);
			ElementBase catalog = new ElementBase();
			catalog.SetEntry(new SymbolCode("Type"), new SymbolCode("Catalog"));
			catalog.SetEntry(new SymbolCode("Pages"), pageTreeRoot);
			ElementBase trailer = new ElementBase();
			trailer.SetEntry(new SymbolCode("Root"), WriteValue(catalog).GetIndirectReference());
			trailer.SetEntry(new SymbolCode("Info"), WriteValue(Info).GetIndirectReference());
			Body.WriteCrossReference(trailer, true);
			base.Close();
		}

		protected virtual Counters.ICounterBase CreateContext() {
			return this;
		}

		/// <summary>The compression level of content streams: -1 is the deflater's default.</summary>
		public virtual int GetCompressionLevel() {
			return -1;
		}

		internal virtual void Register(Shapes.BitmapInfo template, SymbolCode forcedName) { throw new System.NotSupportedException(); }
		public static void Attach(ArchiveReader writer, int key, object obj) { throw new System.NotSupportedException(); }
		public virtual int JsTw34BXin4() { throw new System.NotSupportedException(); }
		public virtual void SetSeparator(char separator) { throw new System.NotSupportedException(); }
		public virtual void WriteChar(char value) { throw new System.NotSupportedException(); }
		public virtual void WriteSymbol(SymbolCode symbol) { throw new System.NotSupportedException(); }
		public virtual void WriteNode(Sinks.OutputNode node) { throw new System.NotSupportedException(); }
		public virtual bool IsComplete() { throw new System.NotSupportedException(); }
		public virtual void Advance(int amount, object state) { throw new System.NotSupportedException(); }

		/// <summary>
		/// The body: hands out object numbers, writes each object at once and keeps its offset for
		/// the cross-reference table.
		/// </summary>
		internal class PdfBody {
			private readonly ArchiveReader writer;
			private readonly Stream os;
			private readonly SortedDictionary<int, long[]> offsets = new SortedDictionary<int, long[]>();
			private long position;
			private int nextNumber;

			internal PdfBody(ArchiveReader writer, Stream os, long position, int firstNumber) {
				this.writer = writer;
				this.os = os;
				this.position = position;
				nextNumber = firstNumber;
			}

			public IndirectObject Add(Token token) {
				return Add(token, CreateReference());
			}

			public IndirectObject Add(Token token, bool flag) {
				return Add(token);
			}

			public IndirectObject Add(Token token, TextStyle style) {
				return Add(token, style.Number, style.Generation, true);
			}

			public IndirectObject Add(Token token, TextStyle style, bool flag) {
				return Add(token, style);
			}

			public IndirectObject Add(Token token, int value) {
				return Add(token, value, 0, true);
			}

			/// <summary>Writes the token as object <paramref name="value"/>, generation <paramref name="extra"/>.</summary>
			public IndirectObject Add(Token token, int value, int extra, bool flag) {
				IndirectObject result = new IndirectObject(new TextStyle(value, extra), token);
				MemoryStream bytes = new MemoryStream();
				result.WriteTo(writer, bytes);
				offsets[value] = new long[] { position, extra };
				bytes.WriteTo(os);
				position += bytes.Length;
				if (value >= nextNumber) {
					nextNumber = value + 1;
				}
				return result;
			}

			/// <summary>A new object number, for an object written later.</summary>
			public TextStyle CreateReference() {
				return new TextStyle(nextNumber++, 0);
			}

			/// <summary>The size: one more than the highest object number handed out.</summary>
			public int GetSize() {
				return nextNumber;
			}

			/// <summary>
			/// Writes the cross-reference section of the objects written, then the trailer with
			/// its /Size, startxref and the end-of-file mark; <paramref name="whole"/> adds the
			/// free head entry, object 0, of a file written from its start.
			/// </summary>
			internal void WriteCrossReference(ElementBase trailer, bool whole) {
				long start = position;
				List<int> numbers = new List<int>(offsets.Keys);
				if (whole) {
					numbers.Insert(0, 0);
				}
				System.Text.StringBuilder text = new System.Text.StringBuilder("xref\n");
				for (int i = 0; i < numbers.Count; ) {
					int run = 1;
					while (i + run < numbers.Count && numbers[i + run] == numbers[i] + run) {
						run++;
					}
					text.Append(numbers[i]).Append(' ').Append(run).Append('\n');
					for (int j = i; j < i + run; j++) {
						if (numbers[j] == 0) {
							text.Append("0000000000 65535 f \n");
						} else {
							long[] entry = offsets[numbers[j]];
							text.Append(entry[0].ToString("D10")).Append(' ').Append(entry[1].ToString("D5")).Append(" n \n");
						}
					}
					i += run;
				}
				text.Append("trailer\n");
				byte[] head = GetIsoBytes(text.ToString());
				os.Write(head, 0, head.Length);
				trailer.SetEntry(new SymbolCode("Size"), new IntegerToken(nextNumber));
				MemoryStream bytes = new MemoryStream();
				trailer.ToPdf(writer, bytes);
				bytes.WriteTo(os);
				byte[] tail = GetIsoBytes("\nstartxref\n" + start + "\n%%EOF\n");
				os.Write(tail, 0, tail.Length);
				position += head.Length + bytes.Length + tail.Length;
			}
		}
	}
}
