/*
 * Holds a static flag and an empty static Initialize entry point; the constructor just passes the
 * new instance to InitializeFields.
 */
using System.Runtime.CompilerServices;

namespace StartupSupport
{
    internal partial class ModuleInitializer
    {
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleInitializer()
        {
            InitializeFields(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ModuleInitializer()
        {
        }
    }
}
