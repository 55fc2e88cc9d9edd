namespace Codec
{
    internal enum TransformMode
    {
        /// <summary>
        /// The ciphers here are numbered in a different order from the cipher positions in
        /// OpcodeKind. A value cannot be cast from one enum to the other.
        /// </summary>
        TripleDes = 0,
        Aes128 = 1,
        Aes256 = 2,
        Rc4 = 3,
    }
}
