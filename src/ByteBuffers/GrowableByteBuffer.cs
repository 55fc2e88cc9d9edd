/*
 * Treats a byte array as an append region: ReserveBytes advances a logical length and returns the
 * offset to write at, and swaps in a larger copy when needed. Callers fill bytes through the
 * indexer or the array from GetBuffer. Trim shrinks the array to the used length.
 */
namespace ByteBuffers
{
	internal class GrowableByteBuffer
	{
		/// <summary>
		/// Set to 2048 by the static constructor, and used whenever a constructor gets no positive
		/// size or increment.
		/// </summary>
		private static int defaultIncrement;
		private int growthIncrement;
		private byte[] buffer;
		private int length;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GrowableByteBuffer(int initialSize)
		{
			if (initialSize > 0)
			{
				growthIncrement = initialSize;
			}
			else
			{
				growthIncrement = defaultIncrement;
			}
			buffer = new byte[growthIncrement];
			length = 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GrowableByteBuffer(byte[] data)
		{
			growthIncrement = defaultIncrement;
			// Keeps the caller's array by reference and starts at length 0, so bytes already in it
			// count as unused and later reservations overwrite them.
			buffer = data;
			length = 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GrowableByteBuffer(byte[] data, int increment)
		{
			if (increment > 0)
			{
				growthIncrement = increment;
			}
			else
			{
				growthIncrement = defaultIncrement;
			}
			buffer = data;
			length = 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual byte[] GetBuffer()
		{
			return buffer;
		}

		public virtual int Length
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return length;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int GetCapacity()
		{
			return buffer.Length;
		}

		public byte this[int index]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Only the underlying array's bounds are checked, not Length, so bytes past the
				// reserved region can still be read or written.
				return buffer[index];
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				buffer[index] = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int ReserveBytes(int count)
		{
			int start = length;
			int capacity = buffer.Length;
			// Growth also happens when the request would exactly fill the array. For example,
			// capacity 2048, length 2000 and count 100 give max(4096, 2100) = 4096.
			if (length + count >= capacity)
			{
				byte[] grown = new byte[System.Math.Max(capacity + growthIncrement, length + count)];
				System.Array.Copy(buffer, 0, grown, 0, capacity);
				buffer = grown;
			}
			length = length + count;
			return start;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Trim()
		{
			if (length < buffer.Length)
			{
				byte[] trimmed = new byte[length];
				System.Array.Copy(buffer, 0, trimmed, 0, length);
				buffer = trimmed;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GrowableByteBuffer()
		{
			defaultIncrement = 2048;
		}
	}
}
