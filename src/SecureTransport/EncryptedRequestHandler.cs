/*
 * Recovers a wrapped key with a caller-supplied key source and builds the handler result from it.
 * Process calls DecryptPayload, which reads the wrapped bytes from the stored encrypted key,
 * resolves an unwrapper name from the key-encryption algorithm, unwraps, and turns four specific
 * crypto failures into KeyDecryptionException.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace SecureTransport
{

    class EncryptedRequestHandler : Handlers.RequestHandlerBase
    {
        Crypto.EncryptedKeyInfo encryptedKey;

        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetAlgorithmName(Identifiers.ObjectIdentifier algorithm)
        {
            // The padded-encryption identifier maps to a name taken from the string table; any
            // other identifier falls back to its own Id string.
            if (Identifiers.KnownAlgorithms.PaddedEncryption.Equals(algorithm))
            {
                return Resources.StringTable.GetString(113506);
            }
            else
            {
                return algorithm.Id;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal KeyMaterial DecryptPayload(IKeySource key)
        {
            byte[] wrappedKey = encryptedKey.GetKeyData().GetBytes();
            string algorithmName = GetAlgorithmName((keyEncryptionAlgorithm.GetAlgorithm()));
            try
            {
                Crypto.IKeyUnwrapper unwrapper = Crypto.UnwrapperFactory.Create(algorithmName);
                unwrapper.Init(false, key);
                // Unwrap covers the whole wrapped buffer, from offset 0 through its full length,
                // and the recovered bytes are paired with the payload algorithm.
                return Crypto.KeyMaterialFactory.Create(GetPayloadAlgorithm(), unwrapper.Unwrap(wrappedKey, 0, wrappedKey.Length));
            }
            catch (Crypto.InvalidKeyException invalidKey)
            {
                // Each catch keeps the original exception as the inner cause, so callers see one
                // exception type with the specific reason attached.
                throw new Crypto.KeyDecryptionException(Resources.StringTable.GetString(21636), invalidKey);
            }
            catch (Crypto.DataLengthException dataLength)
            {
                throw new Crypto.KeyDecryptionException(Resources.StringTable.GetString(21686), dataLength);
            }
            catch (Crypto.InvalidParameterException invalidParameter)
            {
                throw new Crypto.KeyDecryptionException(Resources.StringTable.GetString(113544), invalidParameter);
            }
            catch (Crypto.UnsupportedAlgorithmException unsupportedAlgorithm)
            {
                throw new Crypto.KeyDecryptionException(Resources.StringTable.GetString(113606), unsupportedAlgorithm);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Handlers.HandlerResult Process(IKeySource key)
        {
            KeyMaterial material = DecryptPayload(key);
            return BuildResult(material);
        }
    }
}
