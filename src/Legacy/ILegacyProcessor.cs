/*
 * Marked Obsolete; it declares processing of material within a context that returns success.
 */
using System;

namespace Legacy
{
    [Obsolete]
    internal interface ILegacyProcessor
    {
        bool Process(Material material, ProcessingContext context);
    }
}
