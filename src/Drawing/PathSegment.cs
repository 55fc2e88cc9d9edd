/*
 * Builds a drawing-context segment that writes its numbers into the inherited TextBuilder when
 * constructed, and keeps a stroke style and a simple flag. A simple segment writes only one value.
 * Any other segment writes five values with separators. Emit checks the image for non-simple
 * segments and then hands off to the base class. Clone makes a copy through the private
 * constructor.
 */
namespace Drawing
{
	internal sealed class PathSegment : Shapes.DrawingContext
	{
		private Text.StrokeStyle style;

		private bool isSimple;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private PathSegment()
			: base(null)
		{
			Bootstrap.Bootstrapper.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal PathSegment(App.Archive.ArchiveReader reader, Text.StrokeStyle strokeStyle, float value1, float value2, float value3, float value4, float value5, bool simple)
			: base(reader)
		{
			Bootstrap.Bootstrapper.Initialize();
			style = strokeStyle;
			isSimple = simple;
			// When simple, value2 through value5 are ignored.
			if (simple)
			{
				TextBuilder.Append(value1).Append(Resources.StringTable.GetString(217946));
			}
			else
			{
				TextBuilder.Append(value1).Append(Resources.StringTable.GetString(217962)).Append(value2).Append(' ').Append(value3).Append(' ').Append(value4).Append(' ')
					.Append(value5)
					.Append(Resources.StringTable.GetString(217972));
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal override Text.StrokeStyle GetStyle()
		{
			return style;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Emit(Imaging.ImageBase image, float value1, float value2, float value3, float value4, float value5, float value6, bool simple)
		{
			if (!isSimple)
			{
				// Throws when the image is not a stencil, or when its bits per component are
				// neither 1 nor above 255. For example, an 8-bit stencil throws (8 ≠ 1 and 8 ≤
				// 255), while a 1-bit stencil passes.
				if (!image.IsStencil() || image.GetBitsPerComponent() != 1 && image.GetBitsPerComponent() <= 255)
				{
					throw new Exceptions.InvalidSegmentException(Formatting.MessageFormatter.Format(Resources.StringTable.GetString(217984), new object[0]));
				}
			}
			base.Emit(image, value1, value2, value3, value4, value5, value6, simple);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Shapes.DrawingContext Clone()
		{
			// The private constructor passes null to the base, so the state is copied field by
			// field afterwards.
			PathSegment copy = new PathSegment();
			copy.Source = Source;
			copy.Context = Context;
			copy.style = style;
			copy.isSimple = isSimple;
			return copy;
		}
	}
}
