/*
 * Holds a numeric kind that decides how Create turns text into a token, and stores Order, Enabled
 * and Visible as tokens in its own entries through SetEntry. IsValidKind accepts exactly the kinds
 * that Create handles, so checking it first avoids the exception Create throws for any other kind.
 */
using System;
using System.Runtime.CompilerServices;
using Binary;
using Codes;
using PdfObjects;
using Formatting;
using Metrics;
using Resources;

namespace Serialization.Tokens
{
    internal class TokenFactory : ElementBase
    {
        /// <summary>
        /// Selects the token kind; 0, 1 and 2 are the only values Create accepts.
        /// </summary>
        protected internal int typeId;

        public virtual int Order
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetEntry(SymbolCode.Order, new IntegerToken(value));
            }
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetEnabled(bool enabled)
        {
            this.SetEntry(SymbolCode.Enabled, new BooleanToken(enabled));
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetVisible(bool visible)
        {
            this.SetEntry(SymbolCode.Visible, new BooleanToken(visible));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsValidKind()
        {
            switch (this.typeId)
            {
                case 0:
                case 1:
                case 2:
                    return true;
                default:
                    return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Token Create(string text)
        {
            int kind = this.typeId;
            switch (kind)
            {
                case 0:
                    return new NamedToken(text, StringTable.GetString(27080));
                case 1:
                    // Kind 1 parses the text into bytes before wrapping them.
                    return new BytesToken(BytesToken.Parse(text));
                case 2:
                    return new IntegerToken(text);
                default:
                    // The message carries the text and whatever is stored under the Kind entry,
                    // not typeId itself.
                    throw new InvalidOperationException(MessageFormatter.Format(StringTable.GetString(316510), new object[] { text, this.GetEntry(SymbolCode.Kind).ToString() }));
            }
        }
    }
}
