/*
 * Converts between strings and booleans, integers, doubles, parsed documents and byte arrays, and
 * passes attribute reads, writes, updates and transfers to Provider unchanged. Each parser rejects
 * null or empty text with a CodedException carrying code 5. Numeric format errors are rethrown as
 * the same kind of exception with a message specific to the type. Text and bytes go through a raw
 * two-byte-per-char copy on one side of TextEncoder.
 */
using Attributes;
using ErrorHandling;
using System.Runtime.CompilerServices;
using System.Runtime;
using System;
using System.Text;

namespace Values
{
	internal class ValueConverter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ValueConverter()
		{
			Bootstrap.Bootstrapper.Initialize();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ReadValue(IAttributeContainer container, string key, string category, string subKey, string defaultValue, bool flag)
		{
			return Provider.ReadValue(container, key, category, subKey, defaultValue, flag);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WriteValue(IAttributeContainer container, string key, string category, string subKey, OutputOptions options, bool flag)
		{
			Provider.WriteValue(container, key, category, subKey, options, flag);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UpdateValue(IAttributeContainer container, string key, string value, bool first, bool second)
		{
			Provider.UpdateValue(container, key, value, first, second);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TransferValue(IAttributeContainer source, IAttributeContainer target, bool option, bool flag)
		{
			TransferWithMode(source, target, option, flag, false);
		}
		
		/// <summary>
		/// TransferValue calls this with mode false, and the other flags go to Provider as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TransferWithMode(IAttributeContainer source, IAttributeContainer target, bool option, bool flag, bool mode)
		{
			Provider.Transfer(source, target, option, flag, mode);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ParseBool(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				throw new CodedException(Resources.StringTable.GetString(147824), 5);
			}
			// Text is lowercased before both the numeric and the word comparison, so word matches
			// ignore case. Any integer is accepted: 0 gives false, and 2 or -1 give true. Text
			// that is not an integer is true only if it equals one of four table strings, and
			// false otherwise. A number too large for Int32 raises OverflowException, which this
			// catch does not handle.
			text = text.ToLower();
			try
			{
				return !(Convert.ToInt32(text) == 0);
			}
			catch (FormatException)
			{
				return Resources.StringTable.GetString(95550).Equals(text) || Resources.StringTable.GetString(23868).Equals(text) || Resources.StringTable.GetString(143126).Equals(text) || Resources.StringTable.GetString(147868).Equals(text);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatBool(bool value)
		{
			if (!value)
			{
				return Resources.StringTable.GetString(29266);
			}
			return Resources.StringTable.GetString(147878);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int ParseInt(string text)
		{
			try
			{
				if (string.IsNullOrEmpty(text))
				{
					throw new CodedException(Resources.StringTable.GetString(147824), 5);
				}
				// When the text starts with the table prefix, its first two characters are dropped
				// and the rest is read as hexadecimal, so a rest of ff gives 255 and ffffffff
				// gives -1. The empty-text exception is not a FormatException, so it passes the
				// catch unchanged, as does an OverflowException.
				if (text.StartsWith(Resources.StringTable.GetString(102)))
				{
					return Convert.ToInt32(text.Substring(2), 16);
				}
				return Convert.ToInt32(text);
			}
			catch (FormatException)
			{
				throw new CodedException(Resources.StringTable.GetString(147890), 5);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatInt(int value)
		{
			return Convert.ToString(value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long ParseLong(string text)
		{
			try
			{
				if (string.IsNullOrEmpty(text))
				{
					throw new CodedException(Resources.StringTable.GetString(147824), 5);
				}
				// Uses the same prefix handling as ParseInt, but with a 64-bit range.
				if (text.StartsWith(Resources.StringTable.GetString(102)))
				{
					return Convert.ToInt64(text.Substring(2), 16);
				}
				return Convert.ToInt64(text);
			}
			catch (FormatException)
			{
				throw new CodedException(Resources.StringTable.GetString(147938), 5);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatLong(long value)
		{
			return Convert.ToString(value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double ParseDouble(string text)
		{
			try
			{
				if (string.IsNullOrEmpty(text))
				{
					throw new CodedException(Resources.StringTable.GetString(147824), 5);
				}
				return Convert.ToDouble(text);
			}
			catch (FormatException)
			{
				throw new CodedException(Resources.StringTable.GetString(147980), 5);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatDouble(double value)
		{
			return Convert.ToString(value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ParsedDocument ParseDocument(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				throw new CodedException(Resources.StringTable.GetString(147824), 5);
			}
			return Codec.Parse(text);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatDocument(ParsedDocument document)
		{
			return Codec.Format(document);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BytesToText(byte[] bytes)
		{
			return RawBytesToString(TextEncoder.Decode(bytes));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] TextToBytes(string text)
		{
			// Any failure, including a null text reaching StringToRawBytes, is wrapped with code
			// 5, and the original is kept as the inner exception.
			try
			{
				return TextEncoder.Encode(StringToRawBytes(text));
			}
			catch (Exception ex)
			{
				throw new CodedException(Resources.StringTable.GetString(148026), 5, ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] StringToRawBytes(string text)
		{
			// Copies the chars' in-memory two-byte units, so "ab" becomes four bytes, and
			// RawBytesToString is its inverse.
			byte[] bytes = new byte[text.Length * 2];
			Buffer.BlockCopy(text.ToCharArray(), 0, bytes, 0, bytes.Length);
			return bytes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string RawBytesToString(byte[] bytes)
		{
			char[] chars = new char[bytes.Length / 2];
			Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
			return new string(chars);
		}
	}
}
