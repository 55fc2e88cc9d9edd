/*
 * Lists named page sizes: Letter and Legal, the A0 to A10 and B0 to B10 series, architectural and
 * book formats, and finally ImageSize.
 */
namespace ObteNor.ImageToPDF
{
    public enum PageSizeMode
    {
        /// <summary>
        /// Each value is assigned explicitly and the values run from 0 to 52 without gaps, so
        /// stored integers keep their meaning even if members are reordered.
        /// </summary>
        Letter = 0,
        Note = 1,
        Legal = 2,
        Tabloid = 3,
        Executive = 4,
        Postcard = 5,
        A0 = 6,
        A1 = 7,
        A2 = 8,
        A3 = 9,
        A4 = 10,
        A5 = 11,
        A6 = 12,
        A7 = 13,
        A8 = 14,
        A9 = 15,
        A10 = 16,
        B0 = 17,
        B1 = 18,
        B2 = 19,
        B3 = 20,
        B4 = 21,
        B5 = 22,
        B6 = 23,
        B7 = 24,
        B8 = 25,
        B9 = 26,
        B10 = 27,
        Arch_E = 28,
        Arch_D = 29,
        Arch_C = 30,
        Arch_B = 31,
        Arch_A = 32,
        FoolscapA = 33,
        FoolscapE = 34,
        Halfletter = 35,
        /// <summary>
        /// The leading underscore is required because a C# identifier cannot begin with a digit.
        /// </summary>
        _11X17 = 36,
        ID_1 = 37,
        ID_2 = 38,
        ID_3 = 39,
        Ledger = 40,
        CrownQuarto = 41,
        LargeCrownQuarto = 42,
        DemyQuarto = 43,
        RoyalQuarto = 44,
        CrownOctavo = 45,
        LargeCrownOctavo = 46,
        DemyOctavo = 47,
        RoyalOctavo = 48,
        SmallPaperback = 49,
        PengiunSmallPaperback = 50,
        PenguinLargePaparback = 51,
        ImageSize = 52,
    }
}
