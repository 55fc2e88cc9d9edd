/*
 * Draws a shape's line between a saved and a restored drawing state, setting line width, cap and a
 * dash pattern before handing off to DrawLine.
 */
using Shapes;

namespace Rendering
{
	internal class LineRenderer : ShapeRenderer
	{
		protected float lineWidth;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Render(DrawingContext context, float left, float top, float right, float bottom, float size)
		{
			context.SaveState();
			context.SetLineWidth(width);
			context.SetLineCap(1);
			// The dash values are lineWidth and half of it, so SetLineWidth changes the pattern.
			context.SetLineDash(0f, lineWidth, lineWidth / 2f);
			DrawLine(context, left, right, size);
			// Restoring undoes the width, cap and dash settings so they do not leak into later
			// drawing.
			context.RestoreState();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual float GetLineWidth()
		{
			return lineWidth;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void SetLineWidth(float width)
		{
			lineWidth = width;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LineRenderer()
		{
			lineWidth = 5f;
		}
	}
}
