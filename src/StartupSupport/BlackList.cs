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
            FBVFW4h204EBhmi1laI(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ModuleInitializer()
        {
        }
    }
}
