/*
 * Wraps a non-null, non-generic sequence so callers can only enumerate it. Each enumeration is
 * forwarded to the wrapped sequence, so later changes to that sequence show through.
 */
using System.Collections.Generic;

namespace Enumerables
{
    internal sealed class ReadOnlyEnumerable : global::System.Collections.IEnumerable
    {
        private readonly global::System.Collections.IEnumerable items;

        [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReadOnlyEnumerable(global::System.Collections.IEnumerable items)
        {
            global::Bootstrap.Bootstrapper.Initialize();
            if (items == null)
            {
                throw new global::System.ArgumentNullException( global::Resources.StringTable.GetString( 186670));
            }
            // Only the reference is stored, so this is a live view of the source rather than a
            // snapshot.
            this.items = items;
        }

        [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::System.Collections.IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }
    }
}
