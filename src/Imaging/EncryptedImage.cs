/*
 * Wraps image data in an ImageBase subclass that also holds a key. The sized constructor fills the
 * base fields from the given width, height and data. When a key is given, it keeps that key and
 * the result of decrypting it with a string-table secret. The two getters return these stored
 * arrays.
 */
using System;
using System.Runtime.CompilerServices;

namespace Imaging;

internal class EncryptedImage : ImageBase
{
	private byte[] encryptedKey;

	private byte[] decryptedKey;

	[MethodImpl(MethodImplOptions.NoInlining)]
	private EncryptedImage(ImageBase source)
		: base(source)
	{
		Bootstrap.Bootstrapper.Initialize();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public EncryptedImage()
		: base((ImageBase)null)
	{
		Bootstrap.Bootstrapper.Initialize();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public EncryptedImage(int width, int height, byte[] data, byte[] key)
		: base((Uri)null)
	{
		Bootstrap.Bootstrapper.Initialize();
		imageType = 36;
		hVSFgt039O = 9;
		rawHeight = height;
		ApplyHeight(rawHeight);
		rawWidth = width;
		ApplyWidth(rawWidth);
		hYHFBj3xCx = 1;
		O6ZF7GMp47 = 1;
		OMnF83mUFh = data;
		// Width and Height are read only after ApplyHeight and ApplyWidth have run, so the scaled
		// sizes take whatever those properties hold after that.
		scaledWidth = Width;
		scaledHeight = Height;
		// With a null key both key fields stay null. If decryption throws, the exception goes to
		// the caller.
		if (key != null)
		{
			encryptedKey = key;
			try
			{
				decryptedKey = Ciphers.Cipher2.Decrypt(Resources.StringTable.GetString(22648), encryptedKey);
			}
			catch
			{
				throw;
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public virtual byte[] GetEncryptedKey()
	{
		return encryptedKey;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public virtual byte[] GetDecryptedKey()
	{
		return decryptedKey;
	}
}
