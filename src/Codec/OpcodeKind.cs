namespace Codec
{
    internal enum OpcodeKind
    {
        /// <summary>
        /// Values run in groups of four per OperationKind, in the order Rc4, TripleDes, Aes128,
        /// Aes256. A value is 4 * OperationKind + position, so DhePskAes128 = 4 * 2 + 2 = 10.
        /// </summary>
        PskRc4 = 0,
        PskTripleDes = 1,
        PskAes128 = 2,
        PskAes256 = 3,
        RsaPskRc4 = 4,
        RsaPskTripleDes = 5,
        RsaPskAes128 = 6,
        RsaPskAes256 = 7,
        DhePskRc4 = 8,
        DhePskTripleDes = 9,
        DhePskAes128 = 10,
        DhePskAes256 = 11,
    }
}
