/*
 * Entries is a static string-to-int dictionary with no initializer, so it is null until some code
 * assigns it.
 */
using System.Collections.Generic;

internal class Registry2
{
    internal static Dictionary<string, int> Entries;
}
