/*
 * Wraps a PdfDocument held in Inner and routes token writes into Body, running the OnValueWritten
 * hook after each one. The Open factories build the document, register it with the index context,
 * construct the instance around it, and then set the instance as the document's writer. The
 * two-argument constructor also creates a paired header and body drawing context. Access follows
 * the base-class isOpen flag: the scale can change only while it is false, and the contents can be
 * read only while it is true. Body is not set by either constructor, so it has to be assigned
 * before any write, reference or depth call.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace App.Archive {
	internal partial class ArchiveReader : TextEncoder, KZSdM6kyXXYgGTv6HI4, VHBVQrkBxahKsEI41nN, Sinks.ISink, cZNXjUvKfWErUILwl1a, zOdV8ukwCpgcbW4sBld, Counters.ICounterBase, xI5dUGvOZJcZUU91pTb, oLhHcFvnUcdOc4jbfAI {
		protected static aglHbyBPyf7rLMdMfMs DefaultNode;
		protected internal PdfDocument Inner;
		protected Shapes.DrawingContext BodyContent;
		protected Shapes.DrawingContext HeaderContent;
		protected internal PdfBody Body;
		protected LosA1AU3Jc1n2TFgFes Options;
		protected internal PdfObjects.ElementBase PendingKey;
		protected rl0Nail92LcuTfTN6WG Tracker;
		internal List<PdfObjects.TextStyle> Items;
		/// <summary>
		/// The constructors start this and the other Next counters at 1, while CurrentIndex starts
		/// at -1.
		/// </summary>
		protected int NextId;
		protected Codes.SymbolCode ValueFlag;
		protected PdfObjects.ElementBase FrameInfo;
		private SceneNode SceneRoot;
		protected long Length;
		protected byte[] Buffer;
		protected IList<Dictionary<string, object>> Records;
		public static readonly Codes.SymbolCode TagNull;
		public static readonly Codes.SymbolCode TagBool;
		public static readonly Codes.SymbolCode TagInt;
		public static readonly Codes.SymbolCode TagFloat;
		public static readonly Codes.SymbolCode TagString;
		public static readonly Codes.SymbolCode TagName;
		protected YXBMs9Nb1mFkfACSEBu Registry;
		public static Codes.SymbolCode TagLong;
		public static Codes.SymbolCode TagDouble;
		public static Codes.SymbolCode TagDate;
		public static Codes.SymbolCode TagExtension;
		public static Codes.SymbolCode TagEnd;
		protected byte[] Scratch;
		protected H8lLrdwcmKcJ6PSL8gi Converter;
		protected Counters.ICounterBase Context;
		protected pYKHLZlzPNNO8cadmHR Resolver;
		internal bool IsAtEnd;
		protected internal int CurrentIndex;
		protected Dictionary<Fonts.mmpw2XkYjxJtOGNGFox, Fonts.BvDaFJAMMZEb4ru3Gfw> ConverterMap;
		protected int NextTypeId;
		protected Dictionary<PdfObjects.TextStyle, object[]> ArgumentMap;
		protected int NextArgumentId;
		protected Dictionary<PdfReading.PdfReader, fpavtdyol0gLtAloSk9> ReaderMap;
		protected fpavtdyol0gLtAloSk9 RootValue;
		protected Dictionary<PdfObjects.IPdfObjectProvider, Mappers.MappedItem> DelegateMap;
		protected int NextDelegateId;
		protected Dictionary<yHEC2e3oupgwjR5R84E, Codes.SymbolCode> ReferenceMap;
		protected int NextReferenceId;
		protected Dictionary<PdtQT1r0Al7k99nE6yk, object> PropertyMap;
		protected Dictionary<jTgeiI3d3N8bhLcQm9R, object> FieldMap;
		protected Dictionary<PdfObjects.ElementBase, PdfObjects.Token[]> MemberMap;
		protected Dictionary<object, PdfObjects.Token[]> ObjectMemberMap;
		protected bool IsDirty;
		protected int NextMemberId;
		protected eeew2qAWYIaAKtwI3tY Metadata;
		protected Dictionary<References.IReferenceHolder, object> ExtensionMap;
		protected List<References.IReferenceHolder> ExtensionList;
		protected cUL7RZkTeVuXZujVeuv Cursor;
		protected PdfObjects.PdfArray ForwardStack;
		protected PdfObjects.PdfArray BackwardStack;
		public static readonly Codes.SymbolCode TagMap;
		public static readonly Codes.SymbolCode TagBinary;
		protected PdfObjects.ElementBase CurrentValue;
		private float FormatVersion;
		protected int Revision;
		protected PdfObjects.ElementBase ExtraInfo;
		protected Dictionary<Mappers.MappedItem, Mappers.MappedItem> AliasMap;
		protected Mappers.MappedItem PrimaryEntry;
		protected Mappers.MappedItem SecondaryEntry;
		protected Mappers.MappedItem TertiaryEntry;
		protected PdfObjects.ElementBase SpareInfo;
		private Dictionary<long, Codes.SymbolCode> CodeCache;
		protected Dictionary<PdfObjects.PageContentBase, PdfObjects.TextStyle> KeyMap;
		private bool StateFlag;
		private bool ModeFlag;
		protected URMDKA646FYqIyaR1r2 Pool;
		private static readonly List<Codes.SymbolCode> PrimaryCodes;
		private static readonly List<Codes.SymbolCode> SecondaryCodes;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual aglHbyBPyf7rLMdMfMs GetDefaultNode() {
			return DefaultNode;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected ArchiveReader() {
			// Both constructors call this before assigning any field of this class.
			Bootstrap.Bootstrapper.Initialize();
			Items = new List<PdfObjects.TextStyle>();
			NextId = 1;
			FrameInfo = new PdfObjects.ElementBase();
			Registry = new YXBMs9Nb1mFkfACSEBu();
			CurrentIndex = -1;
			ConverterMap = new Dictionary<Fonts.mmpw2XkYjxJtOGNGFox, Fonts.BvDaFJAMMZEb4ru3Gfw>();
			NextTypeId = 1;
			ArgumentMap = new Dictionary<PdfObjects.TextStyle, object[]>();
			NextArgumentId = 1;
			ReaderMap = new Dictionary<PdfReading.PdfReader, fpavtdyol0gLtAloSk9>();
			DelegateMap = new Dictionary<PdfObjects.IPdfObjectProvider, Mappers.MappedItem>();
			NextDelegateId = 1;
			ReferenceMap = new Dictionary<yHEC2e3oupgwjR5R84E, Codes.SymbolCode>();
			NextReferenceId = 1;
			PropertyMap = new Dictionary<PdtQT1r0Al7k99nE6yk, object>();
			FieldMap = new Dictionary<jTgeiI3d3N8bhLcQm9R, object>();
			MemberMap = new Dictionary<PdfObjects.ElementBase, PdfObjects.Token[]>();
			ObjectMemberMap = new Dictionary<object, PdfObjects.Token[]>();
			NextMemberId = 1;
			ExtensionMap = new Dictionary<References.IReferenceHolder, object>();
			ExtensionList = new List<References.IReferenceHolder>();
			ForwardStack = new PdfObjects.PdfArray();
			BackwardStack = new PdfObjects.PdfArray();
			FormatVersion = 2.5f;
			Revision = 1;
			ExtraInfo = new PdfObjects.ElementBase();
			AliasMap = new Dictionary<Mappers.MappedItem, Mappers.MappedItem>();
			SpareInfo = new PdfObjects.ElementBase();
			CodeCache = new Dictionary<long, Codes.SymbolCode>();
			KeyMap = new Dictionary<PdfObjects.PageContentBase, PdfObjects.TextStyle>();
			Context = CreateContext();
			// Tracker is created last and receives this instance, so every collection and counter
			// above already exists when its constructor runs.
			Tracker = new rl0Nail92LcuTfTN6WG(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected ArchiveReader(PdfDocument inner, Stream stream) : base(inner, stream) {
			Bootstrap.Bootstrapper.Initialize();
			Items = new List<PdfObjects.TextStyle>();
			NextId = 1;
			FrameInfo = new PdfObjects.ElementBase();
			Registry = new YXBMs9Nb1mFkfACSEBu();
			CurrentIndex = -1;
			ConverterMap = new Dictionary<Fonts.mmpw2XkYjxJtOGNGFox, Fonts.BvDaFJAMMZEb4ru3Gfw>();
			NextTypeId = 1;
			ArgumentMap = new Dictionary<PdfObjects.TextStyle, object[]>();
			NextArgumentId = 1;
			ReaderMap = new Dictionary<PdfReading.PdfReader, fpavtdyol0gLtAloSk9>();
			DelegateMap = new Dictionary<PdfObjects.IPdfObjectProvider, Mappers.MappedItem>();
			NextDelegateId = 1;
			ReferenceMap = new Dictionary<yHEC2e3oupgwjR5R84E, Codes.SymbolCode>();
			NextReferenceId = 1;
			PropertyMap = new Dictionary<PdtQT1r0Al7k99nE6yk, object>();
			FieldMap = new Dictionary<jTgeiI3d3N8bhLcQm9R, object>();
			MemberMap = new Dictionary<PdfObjects.ElementBase, PdfObjects.Token[]>();
			ObjectMemberMap = new Dictionary<object, PdfObjects.Token[]>();
			NextMemberId = 1;
			ExtensionMap = new Dictionary<References.IReferenceHolder, object>();
			ExtensionList = new List<References.IReferenceHolder>();
			ForwardStack = new PdfObjects.PdfArray();
			BackwardStack = new PdfObjects.PdfArray();
			FormatVersion = 2.5f;
			Revision = 1;
			ExtraInfo = new PdfObjects.ElementBase();
			AliasMap = new Dictionary<Mappers.MappedItem, Mappers.MappedItem>();
			SpareInfo = new PdfObjects.ElementBase();
			CodeCache = new Dictionary<long, Codes.SymbolCode>();
			KeyMap = new Dictionary<PdfObjects.PageContentBase, PdfObjects.TextStyle>();
			Context = CreateContext();
			Tracker = new rl0Nail92LcuTfTN6WG(this);
			// GetInner and ReadFloat use this field, while the Info property reads the base-class
			// document instead.
			Inner = inner;
			// The header content is built from this instance, and the body content is derived from
			// it. The header content must therefore exist first, and the two stay paired.
			HeaderContent = new Shapes.DrawingContext(this);
			BodyContent = HeaderContent.CreateEmpty();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static ArchiveReader Open(Configuration.IndexContext context, Stream stream) {
			PdfDocument inner = new PdfDocument();
			context.AddListener(inner);
			ArchiveReader reader = new ArchiveReader(inner, stream);
			inner.SetWriter(reader);
			return reader;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static ArchiveReader OpenWithContext(Configuration.IndexContext context, Stream stream, tMZGBTvjwo0P0ce90ma options) {
			PdfDocument inner = new PdfDocument();
			inner.SetOptions(options);
			context.AddListener(inner);
			ArchiveReader reader = new ArchiveReader(inner, stream);
			inner.SetWriter(reader);
			return reader;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal PdfDocument GetInner() {
			return Inner;
		}
		public virtual PdfObjects.ElementBase Info {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// Reads through the base-class context, cast back to the inner type. If that
				// context is not a PdfDocument, an InvalidCastException is thrown.
				return ((PdfDocument)document).Info;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual float ReadFloat(bool flag) {
			return Inner.ReadFloat(flag);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void SetScale(float scale) {
			// Scale can only be changed while isOpen is false. The content getters below
			// require it to be true, so setting the scale and taking the header or body content
			// never happen in the same state.
			if (isOpen) {
				throw new Exceptions.InvalidSegmentException(Formatting.MessageFormatter.Format(Resources.StringTable.GetString(27300), new object[0]));
			}
			Inner.SetScale(scale);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public virtual Shapes.DrawingContext GetBodyContent() {
			// The body content is only handed out once isOpen is true. Otherwise a plain
			// Exception is thrown.
			if (!isOpen) {
				throw new Exception(Formatting.MessageFormatter.Format(Resources.StringTable.GetString(27434), new object[0]));
			}
			return BodyContent;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public virtual Shapes.DrawingContext GetHeaderContent() {
			// Same precondition as GetBodyContent, with the same message.
			if (!isOpen) {
				throw new Exception(Formatting.MessageFormatter.Format(Resources.StringTable.GetString(27434), new object[0]));
			}
			return HeaderContent;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ResetContents() {
			BodyContent.Reset();
			HeaderContent.Reset();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public virtual LosA1AU3Jc1n2TFgFes GetOptions() {
			// Returns the Options field, which neither constructor nor factory here assigns.
			return Options;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WriteEntries(SortedDictionary<string, PdfDocument.Entry> desto) {
			PdfDocument.Entry entry;
			PdfObjects.HR9YyLm78G2Gw2CeWJ1 key;
			foreach (string name in desto.Keys) {
				entry = desto[name];
				key = entry.Key;
				// An entry without a reference gets a fresh one from CreateReference, which goes
				// through Body, before it is written.
				if (entry.Reference == null) {
					entry.Reference = CreateReference();
				}
				if (key == null) {
					// The write goes through the style-taking WriteValue overload, so
					// OnValueWritten runs once for each entry.
					WriteValue(new PdfObjects.NamedToken(Resources.StringTable.GetString(27486) + name), entry.Reference);
				} else {
					WriteValue(key, entry.Reference);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual PdfObjects.IndirectObject WriteValue(PdfObjects.Token token) {
			// Body must already be assigned, or this throws a NullReferenceException.
			PdfObjects.IndirectObject result = Body.Add(token);
			OnValueWritten(result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual PdfObjects.IndirectObject WriteValue(PdfObjects.Token token, bool flag) {
			PdfObjects.IndirectObject result = Body.Add(token, flag);
			OnValueWritten(result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual PdfObjects.IndirectObject WriteValue(PdfObjects.Token token, PdfObjects.TextStyle style) {
			PdfObjects.IndirectObject result = Body.Add(token, style);
			OnValueWritten(result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual PdfObjects.IndirectObject WriteValue(PdfObjects.Token token, PdfObjects.TextStyle style, bool flag) {
			PdfObjects.IndirectObject result = Body.Add(token, style, flag);
			OnValueWritten(result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual PdfObjects.IndirectObject WriteValue(PdfObjects.Token token, int value) {
			PdfObjects.IndirectObject result = Body.Add(token, value);
			OnValueWritten(result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual PdfObjects.IndirectObject WriteValue(PdfObjects.Token token, int value, bool flag) {
			// This overload passes 0 as the extra argument to Body.Add.
			PdfObjects.IndirectObject result = Body.Add(token, value, 0, flag);
			OnValueWritten(result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void OnValueWritten(PdfObjects.IndirectObject value) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public virtual PdfObjects.TextStyle CreateReference() {
			// Delegates to Body. WriteEntries uses it for entries that have no reference yet.
			return Body.CreateReference();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		protected internal virtual int GetDepth() {
			// Reports the current size of Body as the depth, so each successful write through Body
			// can change what this returns.
			return Body.GetSize();
		}
	}
}
