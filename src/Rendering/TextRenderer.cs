/*
 * Extracts a page's text by running a PageTextExtractor over the reader with the given strategy
 * and reading the result; RenderDefault supplies a new DefaultTextStrategy.
 */
using System.Runtime.CompilerServices;
using PdfReading;

namespace Rendering
{
	internal static class TextRenderer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Render(PdfReader reader, int pageIndex, TextStrategy strategy)
		{
			return new PageTextExtractor(reader).Extract(pageIndex, strategy).GetText();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string RenderDefault(PdfReader reader, int pageIndex)
		{
			return TextRenderer.Render(reader, pageIndex, new DefaultTextStrategy());
		}
	}
}
