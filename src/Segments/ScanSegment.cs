
/*
 * Holds the position of a scanned segment: its start, length, end, kind and an optional offset,
 * all set once in the constructor and read back through getters. End is stored as given and not
 * computed from start and length.
 */
namespace Segments {
	internal class ScanSegment {
		private readonly int start;

		private readonly int length;

		private readonly int end;

		private readonly SegmentKind kind;

		private readonly int offset;

		/// <summary>
		/// Without an explicit offset, the stored offset is -1, and GetOffset returns that value.
		/// </summary>
		public ScanSegment(int start, int length, int end, SegmentKind kind) : this(start, length, end, kind, -1) { }

		public ScanSegment(int start, int length, int end, SegmentKind kind, int offset) {
			this.start = start;
			this.length = length;
			this.end = end;
			this.kind = kind;
			this.offset = offset;
		}

		public virtual int Start {
			get {
				return start;
			}
		}

		public virtual int Length {
			get {
				return length;
			}
		}

		public virtual int GetOffset() { return offset; }

		public virtual int GetEnd() { return end; }

		public virtual SegmentKind GetKind() { return kind; }
	}
}
