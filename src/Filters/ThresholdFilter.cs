/*
 * Holds an integer fixed at construction and decides acceptance by passing it to the visitor's
 * check.
 */
using System.Runtime.CompilerServices;

namespace Filters
{
	internal class ThresholdFilter : ValueFilter
	{
		private int threshold;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ThresholdFilter(int threshold)
		{
			this.threshold = threshold;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Accept(ValueVisitor visitor)
		{
			return visitor.L5RpzeNOpS9(threshold);
		}
	}
}
