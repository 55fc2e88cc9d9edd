/*
 * Declares a completion check and an advance step that takes an amount and a state.
 */
namespace Counters
{
    internal interface ICounterBase
    {
        bool IsComplete();

        void Advance(int amount, object state);
    }
}
