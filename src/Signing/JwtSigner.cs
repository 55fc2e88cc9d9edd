/*
 * Signs byte data with a key whose concrete type fixes the algorithm name at construction. The
 * constructor stores the key, an encoded form of the key id text and the algorithm. Sign then
 * joins the key id and the algorithm into a name, asks HashFactory for a codec under that name and
 * runs the data through it.
 */
using System;
using System.Text;
namespace Signing
{
	internal class JwtSigner
		: SignatureOptions
	{
		/// <summary>
		/// These three fields are set once in the constructor and never changed afterwards, so
		/// GetKeyId and GetAlgorithm always return the constructor's results.
		/// </summary>
		private IKeySource key;
		private string keyId;
		private string algorithm;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public JwtSigner(IKeySource key, string keyIdText)
        {
            Bootstrap.Bootstrapper.Initialize();
this.key = key;
            this.keyId = Ciphers.Cipher2.Encode(
                Ciphers.Cipher2.GetBytes(keyIdText));
            // The type tests run in this order and the first match wins; a key of any other type
            // ends in an ArgumentException whose message includes the key's ToString text.
            if (key is HmacKey)
            {
                this.algorithm = Resources.StringTable.GetString(73046);
                return;
            }
            if (key is RsaKey)
            {
                this.algorithm = Resources.StringTable.GetString(73056);
                return;
            }
            if (key is EcdsaKey)
            {
                this.algorithm = Resources.StringTable.GetString(103016);
                return;
            }
            throw new System.ArgumentException(
                Formatting.MessageFormatter.Format(
                    Resources.StringTable.GetString(103030),
                    new object[]
                        { key.ToString() }));
}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public virtual byte[] Sign(byte[] data)
		{
            string macName
                = this.keyId
                + Resources.StringTable.GetString(88324)
                + this.algorithm;
            // A new codec is created and initialised on every call, so separate Sign calls share
            // no hashing state.
            Codecs.ICodec codec
                = HashFactory.Create(macName);
            codec.Initialize(true, this.key);
            // The whole array is fed to the codec as one block starting at offset 0.
            codec.BlockUpdate(data, 0, data.Length);
            return codec.GetMac();
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public virtual string GetKeyId()
		{
			return this.keyId;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public virtual string GetAlgorithm()
		{
			return this.algorithm;
		}
	}
}
