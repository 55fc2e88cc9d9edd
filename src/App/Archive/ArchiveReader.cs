using System;
using System.Collections.Generic;
using System.IO;

namespace App.Archive {
	internal partial class ArchiveReader : Encoding2.TextEncoder, fvNBWFk8jWuAVX11fnv.KZSdM6kyXXYgGTv6HI4, wHGwcVkiNQJOKlA54L7.VHBVQrkBxahKsEI41nN, Sinks.ISink, hdtjEIvLmi85bnW29t4.cZNXjUvKfWErUILwl1a, cJxv5UkNjYKjIwxCUs4.zOdV8ukwCpgcbW4sBld, Counters.ICounterBase, hRRqJxvtvC56Powulm9.xI5dUGvOZJcZUU91pTb, nlOqT6vGxYK6jREsIIT.oLhHcFvnUcdOc4jbfAI {
		protected static jJ3HKmB1UyHM5YnmYPa.aglHbyBPyf7rLMdMfMs DefaultNode;
		protected internal KSnW2Bc1dDGwWEdXJgh.y4X1a4cPPpFGUfUPBTe Inner;
		protected Shapes.DrawingContext BodyReader;
		protected Shapes.DrawingContext HeaderReader;
		protected internal RCngyMvzbIU29W9LaG9 Writer;
		protected TfKft7UDpbblcxU8sc2.LosA1AU3Jc1n2TFgFes Options;
		protected internal NscjvAkA6Zx84q5kCkD.ElementBase PendingKey;
		protected emSNpdlxsmw7Da9qdWd.rl0Nail92LcuTfTN6WG Tracker;
		internal List<h37xL1N1ML8VkuqBvZB.TextStyle> Items;
		protected int NextId;
		protected Codes.SymbolCode ValueFlag;
		protected NscjvAkA6Zx84q5kCkD.ElementBase FrameInfo;
		private c8EVJjkQtTDvUeQGbxd.SceneNode SceneRoot;
		protected long Length;
		protected byte[] Buffer;
		protected IList<Dictionary<string, object>> Records;
		public static readonly Codes.SymbolCode TagNull;
		public static readonly Codes.SymbolCode TagBool;
		public static readonly Codes.SymbolCode TagInt;
		public static readonly Codes.SymbolCode TagFloat;
		public static readonly Codes.SymbolCode TagString;
		public static readonly Codes.SymbolCode TagName;
		protected yj7IeCNACRcYWBuiBqj.YXBMs9Nb1mFkfACSEBu Registry;
		public static Codes.SymbolCode TagLong;
		public static Codes.SymbolCode TagDouble;
		public static Codes.SymbolCode TagDate;
		public static Codes.SymbolCode TagExtension;
		public static Codes.SymbolCode TagEnd;
		protected byte[] Scratch;
		protected BmjSW2w0vKRZvkQQkIL.H8lLrdwcmKcJ6PSL8gi Converter;
		protected Counters.ICounterBase Context;
		protected JrrxrW4HmG0r3qeEAJq.pYKHLZlzPNNO8cadmHR Resolver;
		internal bool IsAtEnd;
		protected internal int CurrentIndex;
		protected Dictionary<nWfdxike5ZFTSoxF1bi.mmpw2XkYjxJtOGNGFox, TYNVqdAfC9RKb0krClQ.BvDaFJAMMZEb4ru3Gfw> ConverterMap;
		protected int NextTypeId;
		protected Dictionary<h37xL1N1ML8VkuqBvZB.TextStyle, object[]> ArgumentMap;
		protected int NextArgumentId;
		protected Dictionary<omn9Mudg63wA28ft10a.PdfReader, e4jmTZy2QZQNgc28uLO.fpavtdyol0gLtAloSk9> ReaderMap;
		protected e4jmTZy2QZQNgc28uLO.fpavtdyol0gLtAloSk9 RootValue;
		protected Dictionary<PdfObjects.IPdfObjectProvider, FLcghCkmgyE06CT0AuR.cpuTnEkf5ytdxieXqaA> DelegateMap;
		protected int NextDelegateId;
		protected Dictionary<BSE9X632FFWfY8ruK6w.yHEC2e3oupgwjR5R84E, Codes.SymbolCode> ReferenceMap;
		protected int NextReferenceId;
		protected Dictionary<x0oTPUrjd9dqbX8xdkY.PdtQT1r0Al7k99nE6yk, object> PropertyMap;
		protected Dictionary<k3lZZf3ZrxIoJQEJUFD.jTgeiI3d3N8bhLcQm9R, object> FieldMap;
		protected Dictionary<NscjvAkA6Zx84q5kCkD.ElementBase, aiNgXtkCa6YPjFSog44.Token[]> MemberMap;
		protected Dictionary<object, aiNgXtkCa6YPjFSog44.Token[]> ObjectMemberMap;
		protected bool IsDirty;
		protected int NextMemberId;
		protected s08VxGArjpNb0ePSmHe.eeew2qAWYIaAKtwI3tY Metadata;
		protected Dictionary<References.IReferenceHolder, object> ExtensionMap;
		protected List<References.IReferenceHolder> ExtensionList;
		protected jyJXickuJoVUTkStnAC.cUL7RZkTeVuXZujVeuv Cursor;
		protected J7KHvXkdLEv20w8xuEK.LZdi65k5IZKZCCAdog8 ForwardStack;
		protected J7KHvXkdLEv20w8xuEK.LZdi65k5IZKZCCAdog8 BackwardStack;
		public static readonly Codes.SymbolCode TagMap;
		public static readonly Codes.SymbolCode TagBinary;
		protected NscjvAkA6Zx84q5kCkD.ElementBase CurrentValue;
		private float FormatVersion;
		protected int Revision;
		protected NscjvAkA6Zx84q5kCkD.ElementBase ExtraInfo;
		protected Dictionary<FLcghCkmgyE06CT0AuR.cpuTnEkf5ytdxieXqaA, FLcghCkmgyE06CT0AuR.cpuTnEkf5ytdxieXqaA> AliasMap;
		protected FLcghCkmgyE06CT0AuR.cpuTnEkf5ytdxieXqaA PrimaryEntry;
		protected FLcghCkmgyE06CT0AuR.cpuTnEkf5ytdxieXqaA SecondaryEntry;
		protected FLcghCkmgyE06CT0AuR.cpuTnEkf5ytdxieXqaA TertiaryEntry;
		protected NscjvAkA6Zx84q5kCkD.ElementBase SpareInfo;
		private Dictionary<long, Codes.SymbolCode> CodeCache;
		protected Dictionary<QCIacAkFemVRGPylCdU.PageContentBase, h37xL1N1ML8VkuqBvZB.TextStyle> KeyMap;
		private bool StateFlag;
		private bool ModeFlag;
		protected a67d1Q6Mj0X8oW65YYN.URMDKA646FYqIyaR1r2 Pool;
		private static readonly List<Codes.SymbolCode> PrimaryCodes;
		private static readonly List<Codes.SymbolCode> SecondaryCodes;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual jJ3HKmB1UyHM5YnmYPa.aglHbyBPyf7rLMdMfMs GetDefaultNode() {
			return DefaultNode;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected ArchiveReader() {
			// Bootstrap runs before any field is touched, in both constructors.
			Bootstrap.Bootstrapper.Initialize();
			Items = new List<h37xL1N1ML8VkuqBvZB.TextStyle>();
			// Every id counter starts at 1, so the first id handed out is 1.
			NextId = 1;
			FrameInfo = new NscjvAkA6Zx84q5kCkD.ElementBase();
			Registry = new yj7IeCNACRcYWBuiBqj.YXBMs9Nb1mFkfACSEBu();
			// -1 means no item is current yet. Valid indexes start at 0.
			CurrentIndex = -1;
			ConverterMap = new Dictionary<nWfdxike5ZFTSoxF1bi.mmpw2XkYjxJtOGNGFox, TYNVqdAfC9RKb0krClQ.BvDaFJAMMZEb4ru3Gfw>();
			NextTypeId = 1;
			ArgumentMap = new Dictionary<h37xL1N1ML8VkuqBvZB.TextStyle, object[]>();
			NextArgumentId = 1;
			ReaderMap = new Dictionary<omn9Mudg63wA28ft10a.PdfReader, e4jmTZy2QZQNgc28uLO.fpavtdyol0gLtAloSk9>();
			DelegateMap = new Dictionary<PdfObjects.IPdfObjectProvider, FLcghCkmgyE06CT0AuR.cpuTnEkf5ytdxieXqaA>();
			NextDelegateId = 1;
			ReferenceMap = new Dictionary<BSE9X632FFWfY8ruK6w.yHEC2e3oupgwjR5R84E, Codes.SymbolCode>();
			NextReferenceId = 1;
			PropertyMap = new Dictionary<x0oTPUrjd9dqbX8xdkY.PdtQT1r0Al7k99nE6yk, object>();
			FieldMap = new Dictionary<k3lZZf3ZrxIoJQEJUFD.jTgeiI3d3N8bhLcQm9R, object>();
			MemberMap = new Dictionary<NscjvAkA6Zx84q5kCkD.ElementBase, aiNgXtkCa6YPjFSog44.Token[]>();
			ObjectMemberMap = new Dictionary<object, aiNgXtkCa6YPjFSog44.Token[]>();
			NextMemberId = 1;
			ExtensionMap = new Dictionary<References.IReferenceHolder, object>();
			ExtensionList = new List<References.IReferenceHolder>();
			ForwardStack = new J7KHvXkdLEv20w8xuEK.LZdi65k5IZKZCCAdog8();
			BackwardStack = new J7KHvXkdLEv20w8xuEK.LZdi65k5IZKZCCAdog8();
			// Default format version and revision for a new instance. They are the same in both
			// constructors and should be kept in step.
			FormatVersion = 2.5f;
			Revision = 1;
			ExtraInfo = new NscjvAkA6Zx84q5kCkD.ElementBase();
			AliasMap = new Dictionary<FLcghCkmgyE06CT0AuR.cpuTnEkf5ytdxieXqaA, FLcghCkmgyE06CT0AuR.cpuTnEkf5ytdxieXqaA>();
			SpareInfo = new NscjvAkA6Zx84q5kCkD.ElementBase();
			CodeCache = new Dictionary<long, Codes.SymbolCode>();
			KeyMap = new Dictionary<QCIacAkFemVRGPylCdU.PageContentBase, h37xL1N1ML8VkuqBvZB.TextStyle>();
			// Context is assigned before the tracker is created. The tracker receives this
			// instance and is created last, after every map and counter is set.
			Context = yHYwGoTxxRc();
			Tracker = new emSNpdlxsmw7Da9qdWd.rl0Nail92LcuTfTN6WG(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected ArchiveReader(KSnW2Bc1dDGwWEdXJgh.y4X1a4cPPpFGUfUPBTe inner, Stream stream) : base((Configuration.IndexContext)inner, stream) {
			Bootstrap.Bootstrapper.Initialize();
			Items = new List<h37xL1N1ML8VkuqBvZB.TextStyle>();
			NextId = 1;
			FrameInfo = new NscjvAkA6Zx84q5kCkD.ElementBase();
			Registry = new yj7IeCNACRcYWBuiBqj.YXBMs9Nb1mFkfACSEBu();
			CurrentIndex = -1;
			ConverterMap = new Dictionary<nWfdxike5ZFTSoxF1bi.mmpw2XkYjxJtOGNGFox, TYNVqdAfC9RKb0krClQ.BvDaFJAMMZEb4ru3Gfw>();
			NextTypeId = 1;
			ArgumentMap = new Dictionary<h37xL1N1ML8VkuqBvZB.TextStyle, object[]>();
			NextArgumentId = 1;
			ReaderMap = new Dictionary<omn9Mudg63wA28ft10a.PdfReader, e4jmTZy2QZQNgc28uLO.fpavtdyol0gLtAloSk9>();
			DelegateMap = new Dictionary<PdfObjects.IPdfObjectProvider, FLcghCkmgyE06CT0AuR.cpuTnEkf5ytdxieXqaA>();
			NextDelegateId = 1;
			ReferenceMap = new Dictionary<BSE9X632FFWfY8ruK6w.yHEC2e3oupgwjR5R84E, Codes.SymbolCode>();
			NextReferenceId = 1;
			PropertyMap = new Dictionary<x0oTPUrjd9dqbX8xdkY.PdtQT1r0Al7k99nE6yk, object>();
			FieldMap = new Dictionary<k3lZZf3ZrxIoJQEJUFD.jTgeiI3d3N8bhLcQm9R, object>();
			MemberMap = new Dictionary<NscjvAkA6Zx84q5kCkD.ElementBase, aiNgXtkCa6YPjFSog44.Token[]>();
			ObjectMemberMap = new Dictionary<object, aiNgXtkCa6YPjFSog44.Token[]>();
			NextMemberId = 1;
			ExtensionMap = new Dictionary<References.IReferenceHolder, object>();
			ExtensionList = new List<References.IReferenceHolder>();
			ForwardStack = new J7KHvXkdLEv20w8xuEK.LZdi65k5IZKZCCAdog8();
			BackwardStack = new J7KHvXkdLEv20w8xuEK.LZdi65k5IZKZCCAdog8();
			FormatVersion = 2.5f;
			Revision = 1;
			ExtraInfo = new NscjvAkA6Zx84q5kCkD.ElementBase();
			AliasMap = new Dictionary<FLcghCkmgyE06CT0AuR.cpuTnEkf5ytdxieXqaA, FLcghCkmgyE06CT0AuR.cpuTnEkf5ytdxieXqaA>();
			SpareInfo = new NscjvAkA6Zx84q5kCkD.ElementBase();
			CodeCache = new Dictionary<long, Codes.SymbolCode>();
			KeyMap = new Dictionary<QCIacAkFemVRGPylCdU.PageContentBase, h37xL1N1ML8VkuqBvZB.TextStyle>();
			Context = yHYwGoTxxRc();
			Tracker = new emSNpdlxsmw7Da9qdWd.rl0Nail92LcuTfTN6WG(this);
			Inner = inner;
			// The header reader is built from this instance, and the body reader is derived from
			// it. The header reader must therefore exist first, and the two stay paired.
			HeaderReader = new Shapes.DrawingContext(this);
			BodyReader = HeaderReader.YdfwlW25S2N();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static ArchiveReader Open(Configuration.IndexContext context, Stream stream) {
			KSnW2Bc1dDGwWEdXJgh.y4X1a4cPPpFGUfUPBTe inner = new KSnW2Bc1dDGwWEdXJgh.y4X1a4cPPpFGUfUPBTe();
			context.OAowWCOPh1x(inner);
			ArchiveReader reader = new ArchiveReader(inner, stream);
			inner.tHxw2ZWnpwJ(reader);
			return reader;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static ArchiveReader OpenWithContext(Configuration.IndexContext context, Stream stream, tvHIUkvlNt1ROemBVAR.tMZGBTvjwo0P0ce90ma options) {
			KSnW2Bc1dDGwWEdXJgh.y4X1a4cPPpFGUfUPBTe inner = new KSnW2Bc1dDGwWEdXJgh.y4X1a4cPPpFGUfUPBTe();
			inner.OAowWCOPh1x(options);
			context.OAowWCOPh1x(inner);
			ArchiveReader reader = new ArchiveReader(inner, stream);
			inner.tHxw2ZWnpwJ(reader);
			return reader;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal KSnW2Bc1dDGwWEdXJgh.y4X1a4cPPpFGUfUPBTe GetInner() {
			return Inner;
		}
		public virtual NscjvAkA6Zx84q5kCkD.ElementBase Info {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				// Reads through the base-class context, cast back to the inner type. If that
				// context is not a KSnW2Bc1dDGwWEdXJgh.y4X1a4cPPpFGUfUPBTe, an
				// InvalidCastException is thrown.
				return ((KSnW2Bc1dDGwWEdXJgh.y4X1a4cPPpFGUfUPBTe)(Configuration.IndexContext)pIISU8I7qE).Info;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual float ReadFloat(bool flag) {
			return Inner.ef6w3bySVPS(flag);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public virtual void SetScale(float scale) {
			// Scale can only be changed while HAGSXNepnX is false. The reader getters below
			// require it to be true, so setting the scale and reading the header or body never
			// happen in the same state.
			if (HAGSXNepnX) {
				throw new Exceptions.InvalidSegmentException(Formatting.MessageFormatter.Format(Resources.StringTable.GetString(27300), new object[0]));
			}
			Inner.vxwwI8nCIVY(scale);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public virtual Shapes.DrawingContext GetBodyReader() {
			// The body reader is only handed out once HAGSXNepnX is true. Otherwise a plain
			// Exception is thrown.
			if (!HAGSXNepnX) {
				throw new Exception(Formatting.MessageFormatter.Format(Resources.StringTable.GetString(27434), new object[0]));
			}
			return BodyReader;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public virtual Shapes.DrawingContext GetHeaderReader() {
			// Same precondition as GetBodyReader, with the same message.
			if (!HAGSXNepnX) {
				throw new Exception(Formatting.MessageFormatter.Format(Resources.StringTable.GetString(27434), new object[0]));
			}
			return HeaderReader;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ResetReaders() {
			// Resets both readers without checking the state that guards the getters.
			BodyReader.Reset();
			HeaderReader.Reset();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public virtual TfKft7UDpbblcxU8sc2.LosA1AU3Jc1n2TFgFes GetOptions() {
			return Options;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WriteEntries(SortedDictionary<string, KSnW2Bc1dDGwWEdXJgh.y4X1a4cPPpFGUfUPBTe.MOhdVFcSlkcaQpXEVFL> desto) {
			KSnW2Bc1dDGwWEdXJgh.y4X1a4cPPpFGUfUPBTe.MOhdVFcSlkcaQpXEVFL entry;
			X0SRjPmymAB8nJIP7fF.HR9YyLm78G2Gw2CeWJ1 key;
			foreach (string name in desto.Keys) {
				entry = desto[name];
				key = entry.M4Y30VSLy4F;
				// A missing token is created on demand and stored on the entry, so later calls for
				// the same entry reuse it instead of creating another.
				if (entry.zdZ30632htf == null) {
					entry.zdZ30632htf = CreateToken();
				}
				// Without an explicit key, the entry is written under a named token: a fixed
				// prefix from the string table followed by the dictionary name. Two entries with
				// the same name would get the same token name.
				if (key == null) {
					WriteValue(new o8CrCqU7BZl1Jo7g7G4.NamedToken(Resources.StringTable.GetString(27486) + name), entry.zdZ30632htf);
				} else {
					WriteValue((aiNgXtkCa6YPjFSog44.Token)key, entry.zdZ30632htf);
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual aOWB5HeElW1b8PhcoHZ.LsXcWqeppHh24B5Dweo WriteValue(aiNgXtkCa6YPjFSog44.Token token) {
			// Every WriteValue overload forwards to Writer and then calls OnValueWritten with the
			// result. A subclass overriding the hook therefore sees each write exactly once.
			aOWB5HeElW1b8PhcoHZ.LsXcWqeppHh24B5Dweo result = Writer.KtKM0uL7V8(token);
			OnValueWritten(result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual aOWB5HeElW1b8PhcoHZ.LsXcWqeppHh24B5Dweo WriteValue(aiNgXtkCa6YPjFSog44.Token token, bool flag) {
			aOWB5HeElW1b8PhcoHZ.LsXcWqeppHh24B5Dweo result = Writer.c9yMDKTyJQ(token, flag);
			OnValueWritten(result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual aOWB5HeElW1b8PhcoHZ.LsXcWqeppHh24B5Dweo WriteValue(aiNgXtkCa6YPjFSog44.Token token, h37xL1N1ML8VkuqBvZB.TextStyle style) {
			aOWB5HeElW1b8PhcoHZ.LsXcWqeppHh24B5Dweo result = Writer.fxvMx99KEy(token, style);
			OnValueWritten(result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual aOWB5HeElW1b8PhcoHZ.LsXcWqeppHh24B5Dweo WriteValue(aiNgXtkCa6YPjFSog44.Token token, h37xL1N1ML8VkuqBvZB.TextStyle style, bool flag) {
			aOWB5HeElW1b8PhcoHZ.LsXcWqeppHh24B5Dweo result = Writer.YQhMtEpfnO(token, style, flag);
			OnValueWritten(result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual aOWB5HeElW1b8PhcoHZ.LsXcWqeppHh24B5Dweo WriteValue(aiNgXtkCa6YPjFSog44.Token token, int value) {
			aOWB5HeElW1b8PhcoHZ.LsXcWqeppHh24B5Dweo result = Writer.YcpMHr1dy0(token, value);
			OnValueWritten(result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual aOWB5HeElW1b8PhcoHZ.LsXcWqeppHh24B5Dweo WriteValue(aiNgXtkCa6YPjFSog44.Token token, int value, bool flag) {
			// This overload passes 0 as the extra argument to Writer.Add.
			aOWB5HeElW1b8PhcoHZ.LsXcWqeppHh24B5Dweo result = Writer.Add(token, value, 0, flag);
			OnValueWritten(result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void OnValueWritten(aOWB5HeElW1b8PhcoHZ.LsXcWqeppHh24B5Dweo value) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public virtual h37xL1N1ML8VkuqBvZB.TextStyle CreateToken() {
			return Writer.eTIw3FmyXZd();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		protected internal virtual int GetDepth() {
			// The depth is taken from Writer and is not tracked here.
			return Writer.dlCw3e1HUra();
		}
	}
}
