/*
 * Serializes a document to a stream, a byte array or a string, with every path going through
 * WriteTo, which fills in default options and optionally sorts first.
 */
using System.Runtime.CompilerServices;
using System.Runtime;
using System.IO;
using System;

namespace Serialization
{
	internal class DocumentSerializer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WriteTo(Document document, Stream stream, WriteOptions options)
		{
			options = (options ?? new WriteOptions());
			if (options.Sort)
			{
				// With Sort set, the caller's document is sorted in place before it is written.
				document.Sort();
			}
			new Writer().Serialize(document, stream, options);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToText(Document document, WriteOptions options)
		{
			options = (options ?? new WriteOptions());
			// This changes the caller's options object when one is passed. ToBytes does not make
			// this call, so its output can differ from the bytes decoded here.
			options.SetOption(true);
			MemoryStream stream = new MemoryStream(2048);
			WriteTo(document, stream, options);
			try
			{
				return new TextDecoder(EncodingResolver.Resolve(options.Encoding)).GetString(stream.ToArray());
			}
			catch (Exception)
			{
				return RawBytesToString(stream.ToArray());
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] ToBytes(Document document, WriteOptions options)
		{
			MemoryStream stream = new MemoryStream(2048);
			WriteTo(document, stream, options);
			return stream.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string RawBytesToString(byte[] bytes)
		{
			// An odd trailing byte is dropped, so five bytes give two chars.
			char[] chars = new char[bytes.Length / 2];
			Buffer.BlockCopy(bytes, 0, chars, 0, chars.Length * 2);
			return new string(chars);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentSerializer()
		{
			Bootstrap.Bootstrapper.Initialize();
		}
	}
}
