/*
 * Builds a stroke-style element: the width is always stored under SymbolCode.W, then style codes 0
 * to 4 each select one SymbolCode.S value, and any other code throws ArgumentException.
 */
using System;
using System.Runtime.CompilerServices;
using Codes;
using Formatting;
using Metrics;
using PdfObjects;
using Resources;

namespace Styling
{
	internal class StrokeStyle : ElementBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StrokeStyle(float width, int style, StrokeCap cap)
		{
			base.SetEntry(SymbolCode.W, new IntegerToken(width));
			int num = style;
			if (num != 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								throw new ArgumentException(MessageFormatter.Format(StringTable.GetString(90840), new object[0]));
							}
							base.SetEntry(SymbolCode.S, SymbolCode.U);
						}
						else
						{
							base.SetEntry(SymbolCode.S, SymbolCode.I);
						}
					}
					else
					{
						base.SetEntry(SymbolCode.S, SymbolCode.B);
					}
				}
				else
				{
					// Only style 1 can add SymbolCode.D, and only when a cap is given; the
					// two-argument constructor passes null, so no cap entry is written.
					if (cap != null)
					{
						base.SetEntry(SymbolCode.D, cap);
					}
					base.SetEntry(SymbolCode.S, SymbolCode.D);
				}
				return;
			}
			base.SetEntry(SymbolCode.S, SymbolCode.S);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StrokeStyle(float width, int style) : this(width, style, (StrokeCap)null)
		{
		}
	}
}
