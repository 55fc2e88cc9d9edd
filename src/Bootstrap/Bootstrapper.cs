/*
 * Bootstrapper holds a private static flag, an empty constructor and an empty static Initialize.
 * Both methods are marked NoInlining, so they stay real calls.
 */
namespace Bootstrap
{
    class Bootstrapper
    {
        private static bool initialized;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Bootstrapper()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }
    }
}
