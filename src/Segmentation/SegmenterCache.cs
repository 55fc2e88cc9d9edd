/*
 * Resolves a segmenter for a language and an optional country, loads it from a resource stream on
 * first use, and keeps it in a process-wide table shared by all instances. The static Segment
 * overloads look up the segmenter on each call. An instance resolves one at construction or in
 * SetSegmenter and applies its own minimum lengths. Every Segment call returns null when no
 * segmenter could be found or loaded.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

using System.Collections;
namespace Segmentation
{
	internal class SegmenterCache
	{
		/// <summary>
		/// Keys are either the language alone or the language plus a separator plus the country;
		/// values are loaded Segmenter objects.
		/// </summary>
		private static Hashtable cache;

		private Segmenter segmenter;

		private int minLength;

		private int minTrailingLength;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SegmenterCache(string language, string country, int minLength, int minTrailingLength)
		{
			// These defaults of 2 are overwritten by the constructor arguments a few lines below.
			this.minLength = 2;
			this.minTrailingLength = 2;
			this.segmenter = SegmenterCache.GetSegmenter(language, country);
			this.minLength = minLength;
			this.minTrailingLength = minTrailingLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Segmenter GetSegmenter(string language, string country)
		{
			string key = language;
			// A null country, or one equal to this string-table value, leaves the key as the
			// language alone.
			if (country != null && !country.Equals(Resources.StringTable.GetString(158020)))
			{
				key = key + Resources.StringTable.GetString(70542) + country;
			}
			if (SegmenterCache.cache.ContainsKey(key))
			{
				return (Segmenter)SegmenterCache.cache[key];
			}
			// A segmenter cached under the bare language serves any country of that language that
			// has no entry under its own key.
			if (SegmenterCache.cache.ContainsKey(language))
			{
				return (Segmenter)SegmenterCache.cache[language];
			}
			Segmenter segmenter = SegmenterCache.LoadSegmenter(key);
			// A failed load is not cached, so the next call for the same key tries to load again.
			if (segmenter != null)
			{
				SegmenterCache.cache[key] = segmenter;
			}
			return segmenter;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Segmenter LoadSegmenter(string key)
		{
			try
			{
				Stream stream = ResourceLocator.GetStream(Resources.StringTable.GetString(158032) + key + Resources.StringTable.GetString(158110));
				// Retries with only the first two characters of the key; the segmenter is still
				// cached under the full key.
				if (stream == null && key.Length > 2)
				{
					stream = ResourceLocator.GetStream(Resources.StringTable.GetString(158032) + key.Substring(0, 2) + Resources.StringTable.GetString(158110));
				}
				if (stream == null)
				{
					return null;
				}
				Segmenter segmenter = new Segmenter();
				segmenter.Load(stream);
				return segmenter;
			}
			catch
			{
			}
			// Any exception while locating or loading the resource ends up here and also yields
			// null.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SegmentResult Segment(string language, string country, string word, int minLength, int minTrailingLength)
		{
			Segmenter segmenter = SegmenterCache.GetSegmenter(language, country);
			if (segmenter == null)
			{
				return null;
			}
			return segmenter.Segment(word, minLength, minTrailingLength);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SegmentResult Segment(string language, string country, char[] chars, int offset, int length, int minLength, int minTrailingLength)
		{
			Segmenter segmenter = SegmenterCache.GetSegmenter(language, country);
			if (segmenter == null)
			{
				return null;
			}
			return segmenter.Segment(chars, offset, length, minLength, minTrailingLength);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetMinLength(int value)
		{
			this.minLength = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetMinTrailingLength(int value)
		{
			this.minTrailingLength = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetSegmenter(string language, string country)
		{
			// Goes through the shared table, so instances with the same key share one segmenter
			// object.
			this.segmenter = SegmenterCache.GetSegmenter(language, country);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual SegmentResult Segment(char[] chars, int offset, int length)
		{
			if (this.segmenter == null)
			{
				return null;
			}
			// Uses this instance's minimum lengths, not per-call arguments as the static overloads
			// do.
			return this.segmenter.Segment(chars, offset, length, this.minLength, this.minTrailingLength);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual SegmentResult Segment(string word)
		{
			if (this.segmenter == null)
			{
				return null;
			}
			return this.segmenter.Segment(word, this.minLength, this.minTrailingLength);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static SegmenterCache()
		{
			// The synchronized wrapper serializes each single read and write on the table shared
			// by all instances.
			SegmenterCache.cache = Hashtable.Synchronized(new Hashtable());
		}
	}
}
