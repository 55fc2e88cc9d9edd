/*
 * Represents a run of text built through an archive reader. A shared table maps font source names
 * to symbols. ApplyStyle loads the font, registers it with the style's fonts, and appends the font
 * name, size, a table string and the separator byte to the text builder. Clone copies the drawing
 * settings into a new run.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using App.Archive;
using Shapes;
using Geometry;
using Codes;
using PdfObjects;
using Fonts;
using Resources;

namespace Text
{
	internal class TextRun : BitmapInfo
	{
		/// <summary>
		/// ApplyStyle looks names up here first and falls back to the loaded font's name or the
		/// source name.
		/// </summary>
		public static Dictionary<string, SymbolCode> FontsByName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TextRun()
		{
			// Filled once on first use of the type. Some names map to equal symbols, two use the
			// predefined StandardFontA and StandardFontB, and a repeated key would overwrite
			// rather than throw.
			TextRun.FontsByName = new Dictionary<string, SymbolCode>();
			TextRun.FontsByName[StringTable.GetString(13126)] = new SymbolCode(StringTable.GetString(90884));
			TextRun.FontsByName[StringTable.GetString(13098)] = new SymbolCode(StringTable.GetString(90896));
			TextRun.FontsByName[StringTable.GetString(13168)] = new SymbolCode(StringTable.GetString(90908));
			TextRun.FontsByName[StringTable.GetString(13080)] = new SymbolCode(StringTable.GetString(90920));
			TextRun.FontsByName[StringTable.GetString(13256)] = new SymbolCode(StringTable.GetString(90932));
			TextRun.FontsByName[StringTable.GetString(13224)] = new SymbolCode(StringTable.GetString(90944));
			TextRun.FontsByName[StringTable.GetString(13302)] = new SymbolCode(StringTable.GetString(90956));
			TextRun.FontsByName[StringTable.GetString(13202)] = SymbolCode.StandardFontA;
			TextRun.FontsByName[StringTable.GetString(13340)] = new SymbolCode(StringTable.GetString(90968));
			TextRun.FontsByName[StringTable.GetString(13406)] = new SymbolCode(StringTable.GetString(90980));
			TextRun.FontsByName[StringTable.GetString(13382)] = new SymbolCode(StringTable.GetString(90992));
			TextRun.FontsByName[StringTable.GetString(13442)] = new SymbolCode(StringTable.GetString(91004));
			TextRun.FontsByName[StringTable.GetString(13356)] = new SymbolCode(StringTable.GetString(91016));
			TextRun.FontsByName[StringTable.GetString(13470)] = SymbolCode.StandardFontB;
			TextRun.FontsByName[StringTable.GetString(91028)] = new SymbolCode(StringTable.GetString(91068));
			TextRun.FontsByName[StringTable.GetString(91080)] = new SymbolCode(StringTable.GetString(91114));
			TextRun.FontsByName[StringTable.GetString(91126)] = new SymbolCode(StringTable.GetString(91160));
			TextRun.FontsByName[StringTable.GetString(91172)] = new SymbolCode(StringTable.GetString(91200));
			TextRun.FontsByName[StringTable.GetString(91212)] = new SymbolCode(StringTable.GetString(91238));
			TextRun.FontsByName[StringTable.GetString(91250)] = new SymbolCode(StringTable.GetString(91276));
			TextRun.FontsByName[StringTable.GetString(91288)] = new SymbolCode(StringTable.GetString(91316));
			TextRun.FontsByName[StringTable.GetString(91328)] = new SymbolCode(StringTable.GetString(91276));
			TextRun.FontsByName[StringTable.GetString(91360)] = new SymbolCode(StringTable.GetString(91316));
			TextRun.FontsByName[StringTable.GetString(91394)] = new SymbolCode(StringTable.GetString(91068));
			TextRun.FontsByName[StringTable.GetString(91440)] = new SymbolCode(StringTable.GetString(91200));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TextRun()
		{
			// 32 is the ASCII space, appended after each font setting in ApplyStyle; the
			// style-only constructor does not set it.
			this.Separator = 32;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TextRun(TextStyle style)
		{
			this.Style = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TextRun(ArchiveReader reader) : base(reader)
		{
			this.Separator = 32;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TextRun Create(ArchiveReader reader, float width, float height)
		{
			return TextRun.CreateWithFont(reader, width, height, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TextRun CreateWithFont(ArchiveReader reader, float width, float height, SymbolCode fontName)
		{
			// fontName goes to Register unchanged and is null when called from Create.
			TextRun result = new TextRun(reader);
			result.Width = width;
			result.Height = height;
			reader.Register(result, fontName);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyStyle(FontSource source, float size)
		{
			// EnsureState must run first because the size and font are stored on State.
			this.EnsureState();
			this.State.Size = size;
			// Kind 4 sources are cast to FileFontSource and built from their data; other kinds
			// come from FontCache.
			if (source.GetKind() == 4)
			{
				this.State.Font = new FontResource(null, ((FileFontSource)source).GetData(), source);
			}
			else
			{
				this.State.Font = FontCache.GetFont(source);
			}
			SymbolCode fontName;
			// fontName stays null when the name is missing from the table, which selects the
			// fallback below.
			TextRun.FontsByName.TryGetValue(source.GetName(), out fontName);
			if (fontName == null)
			{
				// An embedded kind 3 source uses its loaded font's name; other unknown fonts use
				// the source name and are marked non-standard.
				if (source.IsEmbedded() && source.GetKind() == 3)
				{
					fontName = this.State.Font.FontName;
				}
				else
				{
					fontName = new SymbolCode(source.GetName());
					this.State.Font.SetStandard(false);
				}
			}
			StrokeStyle style = this.GetStyle();
			style.AddFont(fontName, this.State.Font.GetObject());
			// Example: at size 12 with the default separator, this appends the name bytes, a
			// space, 12, the table string, then byte 32.
			this.TextBuilder.Append(fontName.GetBytes()).Append(' ').Append(size).Append(StringTable.GetString(66974)).AppendByte(this.Separator);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public override DrawingContext Clone()
		{
			// Options and a non-null Clip get new copies; the other listed members are assigned
			// directly.
			return new TextRun
			{
				FontCache = this.FontCache,
				Position = this.Position,
				Style = this.Style,
				Brush = this.Brush,
				Options = new IndexOptions(this.Options),
				Angle = this.Angle,
				Opacity = this.Opacity,
				Clip = ((this.Clip == null) ? null : new ClipRegion(this.Clip)),
				Separator = this.Separator
			};
		}
	}
}
