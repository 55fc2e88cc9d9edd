/*
 * Defines four fixed instances, each with a numeric code, a separate sort order and a label read
 * from the string table. The constructor is private and the class sealed, so these four are the
 * only instances and reference comparison can identify them. FromIndex maps a position to an
 * instance through an array ordered by sort order, not by numeric code.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.Modes
{
    internal sealed class CipherModeKind
    {
        public static readonly CipherModeKind Primary;

        public static readonly CipherModeKind Secondary;

        public static readonly CipherModeKind Tertiary;

        public static readonly CipherModeKind Quaternary;

        /// <summary>
        /// Position in this array equals each entry's sort order, e.g. index 0 holds Secondary.
        /// </summary>
        private static readonly CipherModeKind[] byIndex;

        private int numericCode;

        private int sortOrder;

        private string label;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private CipherModeKind(int numericCode, int sortOrder, string label)
        {
            this.numericCode = numericCode;
            this.sortOrder = sortOrder;
            this.label = label;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetNumericCode()
        {
            return this.numericCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSortOrder()
        {
            return this.sortOrder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLabel()
        {
            return this.label;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return this.label;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CipherModeKind FromIndex(int index)
        {
            // Rejects negative indexes and any index of 4 or more before the array is read.
            if (index < 0 || index >= CipherModeKind.byIndex.Length)
            {
                throw new IndexOutOfRangeException();
            }
            return CipherModeKind.byIndex[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CipherModeKind()
        {
            // Numeric codes run 0 to 3 in declaration order, while sort orders swap within pairs:
            // 1, 0, 3, 2.
            CipherModeKind.Primary = new CipherModeKind(0, 1, Resources.StringTable.GetString(10882));
            CipherModeKind.Secondary = new CipherModeKind(1, 0, Resources.StringTable.GetString(10888));
            CipherModeKind.Tertiary = new CipherModeKind(2, 3, Resources.StringTable.GetString(10894));
            CipherModeKind.Quaternary = new CipherModeKind(3, 2, Resources.StringTable.GetString(10900));
            // Must run after the four fields are assigned, since it reads them; built earlier, it
            // would hold nulls.
            CipherModeKind.byIndex = new CipherModeKind[4]
            {
                CipherModeKind.Secondary,
                CipherModeKind.Primary,
                CipherModeKind.Quaternary,
                CipherModeKind.Tertiary
            };
        }
    }
}
