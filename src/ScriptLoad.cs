using System.Runtime.CompilerServices;

namespace PnxHomePage
{
    internal static class ScriptLoad
    {
        // Runs Grass's static code on load, as Script# did.
        [ModuleInitializer]
        internal static void Run()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Grass).TypeHandle);
        }
    }
}
