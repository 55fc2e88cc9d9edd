/*
 * Extends the counter base with setting, reading and more-remaining checks.
 */
using Counters;

namespace Observers
{
    internal interface ICounter : ICounterBase
    {
        void SetCount(int value);

        int GetCount();

        bool HasMore();
    }
}
