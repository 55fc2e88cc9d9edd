/*
 * Filter whose Accept returns true for any arguments, shared through one static instance built by
 * the static constructor.
 */
namespace CharFiltering {
    internal class AcceptAllFilter : ICharFilter {
        public static readonly ICharFilter Instance;

        public virtual bool Accept(int offset, int length, int index, char[] chars, g8LJ33qWGrVc8GdsEv7[] items) {
            return true;
        }

        static AcceptAllFilter() {
            Instance = new AcceptAllFilter();
        }
    }
}
