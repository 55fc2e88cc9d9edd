/*
 * Records word occurrences, each linked to an index entry through a generated tag, and merges them
 * by word, document and section into a sorted list. CreateEntry and AddEntry give each entry a tag
 * made of a prefix and a running counter and store a matching Occurrence. DefineTag maps tags to
 * numbers read from an archive reader. GetMergedOccurrences groups occurrences by key, turns each
 * tag into a position through that map, and sorts the groups with the current comparer. Tags
 * should be defined before merging, because a tag missing from the map yields position -1.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

using App.Archive;
using Geometry;
namespace Indexing
{
	internal class TagIndex : IndexBuilderBase
	{
		/// <summary>
		/// Default order is by word, then document, then section, each compared with
		/// StringUtil.Compare; a level is reached only when the level before it is equal.
		/// </summary>
		private class OccurrenceComparer : IComparer<Occurrence>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual int Compare(Occurrence x, Occurrence y)
			{
				int result = 0;
				// A null word on either side makes the pair equal; a null document or section ends
				// the comparison at the level before it.
				if (x.GetWord() != null && y.GetWord() != null)
				{
					result = StringUtil.Compare(x.GetWord(), y.GetWord());
					if (result == 0 && x.GetDocument() != null && y.GetDocument() != null)
					{
						result = StringUtil.Compare(x.GetDocument(), y.GetDocument());
						if (result == 0 && x.GetSection() != null && y.GetSection() != null)
						{
							result = StringUtil.Compare(x.GetSection(), y.GetSection());
						}
					}
				}
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OccurrenceComparer()
			{
			}
		}

		/// <summary>
		/// One recorded use of a word; after merging, positions and labels are parallel lists
		/// holding the tag id and tag of each occurrence folded into it.
		/// </summary>
		internal class Occurrence
		{
			private string word;

			private string document;

			private string section;

			private string tag;

			private List<int> positions;

			private List<string> labels;

			private TagIndex owner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Occurrence(string word, string document, string section, string tag, TagIndex owner)
			{
				this.positions = new List<int>();
				this.labels = new List<string>();
				this.word = word;
				this.document = document;
				this.section = section;
				this.tag = tag;
				this.owner = owner;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual string GetWord()
			{
				return this.word;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual string GetDocument()
			{
				return this.document;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual string GetSection()
			{
				return this.section;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual string GetTag()
			{
				return this.tag;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual int GetTagId()
			{
				// Tag ids come from the owning index's DefineTag; a tag not yet defined gives -1.
				if (this.owner.tagIds.ContainsKey(this.tag))
				{
					return this.owner.tagIds[this.tag];
				}
				return -1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void AddPosition(int position, string label)
			{
				this.positions.Add(position);
				this.labels.Add(label);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual string GetKey()
			{
				// Grouping key for merging; string.Concat treats a null part as empty, so a null
				// and an empty document or section give the same key.
				return string.Concat(new string[]
				{
					this.word,
					Resources.StringTable.GetString(158134),
					this.document,
					Resources.StringTable.GetString(158134),
					this.section
				});
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual List<int> GetPositions()
			{
				return this.positions;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual List<string> GetLabels()
			{
				return this.labels;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString()
			{
				// Writes word, document, section and positions separated by spaces; labels are
				// left out.
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append(this.word).Append(' ');
				stringBuilder.Append(this.document).Append(' ');
				stringBuilder.Append(this.section).Append(' ');
				for (int i = 0; i < this.positions.Count; i++)
				{
					stringBuilder.Append(this.positions[i]).Append(' ');
				}
				return stringBuilder.ToString();
			}
		}

		/// <summary>
		/// Maps a tag to a number; DefineTag fills it and Occurrence.GetTagId reads it.
		/// </summary>
		private Dictionary<string, int> tagIds;

		/// <summary>
		/// Each CreateEntry or AddEntry call takes the next value, so tags are distinct within one
		/// index.
		/// </summary>
		private long nextId;

		private List<Occurrence> occurrences;

		private IComparer<Occurrence> comparer;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DefineTag(ArchiveReader reader, Configuration.IndexContext context, IndexOptions options, string tag)
		{
			this.tagIds[tag] = reader.JsTw34BXin4();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IndexEntry CreateEntry(string content, string word, string document, string section)
		{
			IndexEntry result = new IndexEntry(content);
			string prefix = Resources.StringTable.GetString(158122);
			// Post-increment, so the first tag ends in 0, the next in 1, and so on.
			string tag = prefix + this.nextId++;
			result.nLmwarO2Wnd(tag);
			result.XUIwaeBJUNl(tag);
			// The occurrence carries the tag just set on the entry, which links merged positions
			// back to that entry.
			this.occurrences.Add(new Occurrence(word, document, section, tag, this));
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IndexEntry CreateEntry(string content, string word)
		{
			// Document and section default to empty strings, so these entries group with any entry
			// of the same word whose document and section are also empty or null.
			return this.CreateEntry(content, word, "", "");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IndexEntry CreateEntry(string content, string word, string document)
		{
			return this.CreateEntry(content, word, document, "");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void AddEntry(IndexEntry entry, string word, string document, string section)
		{
			string prefix = Resources.StringTable.GetString(158122);
			string tag = prefix + this.nextId++;
			entry.nLmwarO2Wnd(tag);
			entry.XUIwaeBJUNl(tag);
			this.occurrences.Add(new Occurrence(word, document, section, tag, this));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void AddEntry(IndexEntry entry, string word)
		{
			this.AddEntry(entry, word, "", "");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void AddEntry(IndexEntry entry, string word, string document)
		{
			this.AddEntry(entry, word, document, "");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetComparer(IComparer<Occurrence> aComparator)
		{
			// Takes effect at the next GetMergedOccurrences call; nothing is re-sorted here.
			this.comparer = aComparator;
		}

		/// <summary>
		/// Rebuilds from all recorded occurrences on each call; the positions of an earlier call are
		/// dropped first, so calling twice gives the same positions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List<Occurrence> GetMergedOccurrences()
		{
			Dictionary<string, Occurrence> dictionary = new Dictionary<string, Occurrence>();
			for (int i = 0; i < this.occurrences.Count; i++)
			{
				Occurrence occurrence = this.occurrences[i];
				// For example, occurrences (a,d,s,T0), (a,d,s,T1) and (b,d,s,T2) form two groups;
				// the first holds positions [id of T0, id of T1] and labels [T0, T1].
				string key = occurrence.GetKey();
				dictionary.TryGetValue(key, out Occurrence existing);
				if (existing != null)
				{
					// A later occurrence with the same key adds its tag id and tag to the first
					// one and is not returned itself.
					existing.AddPosition(occurrence.GetTagId(), occurrence.GetTag());
				}
				else
				{
					// The first occurrence of a key becomes the group's representative; the stored
					// object itself is changed and returned.
					occurrence.GetPositions().Clear();
					occurrence.GetLabels().Clear();
					occurrence.AddPosition(occurrence.GetTagId(), occurrence.GetTag());
					dictionary[key] = occurrence;
				}
			}
			List<Occurrence> list = new List<Occurrence>(dictionary.Values);
			// Sorts with the comparer from SetComparer, or with the default OccurrenceComparer;
			// dictionary order is not kept.
			list.Sort(0, list.Count, this.comparer);
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TagIndex()
		{
			this.tagIds = new Dictionary<string, int>();
			this.occurrences = new List<Occurrence>();
			this.comparer = new OccurrenceComparer();
		}
	}
}
