namespace CharFiltering {
    /// <summary>
    /// Shared stateless filter that accepts every character whatever its arguments, so one Instance
    /// is used everywhere.
    /// </summary>
    internal class AcceptAllFilter : apEZeHZB0TYtHEEEUsF.UeA7vJZ8IpmQXsrbH28 {
        public static readonly apEZeHZB0TYtHEEEUsF.UeA7vJZ8IpmQXsrbH28 Instance;

        public virtual bool Ro7wDIECZ3r(int offset, int length, int index, char[] chars, SCLWtKqrQu2wsjfMFCl.g8LJ33qWGrVc8GdsEv7[] items) {
            return true;
        }

        static AcceptAllFilter() {
            Instance = new AcceptAllFilter();
        }
    }
}
