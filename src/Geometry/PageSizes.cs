namespace Geometry
{
    /// <summary>
    /// The fixed page formats in points (1/72 inch), from their standard dimensions in inches or
    /// millimetres, rounded to whole points, each in portrait.
    /// </summary>
    internal class PageSizes
    {
        /// <summary>
        /// Letter is 8.5 × 11 in: 8.5 × 72 = 612 and 11 × 72 = 792.
        /// </summary>
        public static readonly IndexOptions Letter = new IndexOptions(0f, 0f, 612f, 792f);
        public static readonly IndexOptions Note = new IndexOptions(0f, 0f, 540f, 720f);
        public static readonly IndexOptions Legal = new IndexOptions(0f, 0f, 612f, 1008f);
        /// <summary>
        /// Tabloid, _11X17 and Ledger hold the same size, but each is its own instance.
        /// </summary>
        public static readonly IndexOptions Tabloid = new IndexOptions(0f, 0f, 792f, 1224f);
        public static readonly IndexOptions Executive = new IndexOptions(0f, 0f, 522f, 756f);
        /// <summary>
        /// Postcard is 100 × 148 mm: 100 / 25.4 × 72 = 283.5 → 283, and 148 gives 419.5 → 420.
        /// </summary>
        public static readonly IndexOptions Postcard = new IndexOptions(0f, 0f, 283f, 420f);
        /// <summary>
        /// A0 is 841 × 1189 mm: 841 / 25.4 × 72 = 2383.9 → 2384, and 1189 gives 3370.4 → 3370.
        /// </summary>
        public static readonly IndexOptions A0 = new IndexOptions(0f, 0f, 2384f, 3370f);
        public static readonly IndexOptions A1 = new IndexOptions(0f, 0f, 1684f, 2384f);
        public static readonly IndexOptions A2 = new IndexOptions(0f, 0f, 1191f, 1684f);
        public static readonly IndexOptions A3 = new IndexOptions(0f, 0f, 842f, 1191f);
        /// <summary>
        /// A4 is 210 × 297 mm: 210 / 25.4 × 72 = 595.3 → 595, and 297 gives 841.9 → 842.
        /// </summary>
        public static readonly IndexOptions A4 = new IndexOptions(0f, 0f, 595f, 842f);
        public static readonly IndexOptions A5 = new IndexOptions(0f, 0f, 420f, 595f);
        public static readonly IndexOptions A6 = new IndexOptions(0f, 0f, 298f, 420f);
        /// <summary>
        /// A7 and ID_2 have the same values. So do B7 and ID_3, and Note and CrownQuarto.
        /// </summary>
        public static readonly IndexOptions A7 = new IndexOptions(0f, 0f, 210f, 298f);
        public static readonly IndexOptions A8 = new IndexOptions(0f, 0f, 147f, 210f);
        public static readonly IndexOptions A9 = new IndexOptions(0f, 0f, 105f, 147f);
        public static readonly IndexOptions A10 = new IndexOptions(0f, 0f, 74f, 105f);
        public static readonly IndexOptions B0 = new IndexOptions(0f, 0f, 2835f, 4008f);
        public static readonly IndexOptions B1 = new IndexOptions(0f, 0f, 2004f, 2835f);
        public static readonly IndexOptions B2 = new IndexOptions(0f, 0f, 1417f, 2004f);
        public static readonly IndexOptions B3 = new IndexOptions(0f, 0f, 1001f, 1417f);
        public static readonly IndexOptions B4 = new IndexOptions(0f, 0f, 709f, 1001f);
        public static readonly IndexOptions B5 = new IndexOptions(0f, 0f, 499f, 709f);
        public static readonly IndexOptions B6 = new IndexOptions(0f, 0f, 354f, 499f);
        public static readonly IndexOptions B7 = new IndexOptions(0f, 0f, 249f, 354f);
        public static readonly IndexOptions B8 = new IndexOptions(0f, 0f, 176f, 249f);
        public static readonly IndexOptions B9 = new IndexOptions(0f, 0f, 125f, 176f);
        public static readonly IndexOptions B10 = new IndexOptions(0f, 0f, 88f, 125f);
        /// <summary>
        /// Arch_E is 36 × 48 in: 36 × 72 = 2592 and 48 × 72 = 3456.
        /// </summary>
        public static readonly IndexOptions Arch_E = new IndexOptions(0f, 0f, 2592f, 3456f);
        public static readonly IndexOptions Arch_D = new IndexOptions(0f, 0f, 1728f, 2592f);
        public static readonly IndexOptions Arch_C = new IndexOptions(0f, 0f, 1296f, 1728f);
        public static readonly IndexOptions Arch_B = new IndexOptions(0f, 0f, 864f, 1296f);
        public static readonly IndexOptions Arch_A = new IndexOptions(0f, 0f, 648f, 864f);
        public static readonly IndexOptions FoolscapA = new IndexOptions(0f, 0f, 612f, 972f);
        public static readonly IndexOptions FoolscapE = new IndexOptions(0f, 0f, 576f, 936f);
        public static readonly IndexOptions Halfletter = new IndexOptions(0f, 0f, 396f, 612f);
        public static readonly IndexOptions _11X17 = new IndexOptions(0f, 0f, 792f, 1224f);
        public static readonly IndexOptions ID_1 = new IndexOptions(0f, 0f, 153f, 243f);
        public static readonly IndexOptions ID_2 = new IndexOptions(0f, 0f, 210f, 298f);
        public static readonly IndexOptions ID_3 = new IndexOptions(0f, 0f, 249f, 354f);
        public static readonly IndexOptions Ledger = new IndexOptions(0f, 0f, 792f, 1224f);
        public static readonly IndexOptions CrownQuarto = new IndexOptions(0f, 0f, 540f, 720f);
        public static readonly IndexOptions LargeCrownQuarto = new IndexOptions(0f, 0f, 576f, 756f);
        public static readonly IndexOptions DemyQuarto = new IndexOptions(0f, 0f, 630f, 810f);
        public static readonly IndexOptions RoyalQuarto = new IndexOptions(0f, 0f, 720f, 900f);
        public static readonly IndexOptions CrownOctavo = new IndexOptions(0f, 0f, 360f, 540f);
        public static readonly IndexOptions LargeCrownOctavo = new IndexOptions(0f, 0f, 378f, 576f);
        public static readonly IndexOptions DemyOctavo = new IndexOptions(0f, 0f, 405f, 630f);
        public static readonly IndexOptions RoyalOctavo = new IndexOptions(0f, 0f, 450f, 720f);
        public static readonly IndexOptions SmallPaperback = new IndexOptions(0f, 0f, 315f, 505f);
        public static readonly IndexOptions PenguinSmallPaperback = new IndexOptions(0f, 0f, 315f, 513f);
        public static readonly IndexOptions PenguinLargePaperback = new IndexOptions(0f, 0f, 366f, 561f);
    }
}
