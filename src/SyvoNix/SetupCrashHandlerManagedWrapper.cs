/*
 * Exposes a static entry point that calls Module1.InstallCrashHandlers to install crash handlers.
 */
using System.Runtime.ExceptionServices;

namespace SyvoNix
{
    public class SetupCrashHandlerManagedWrapper
    {
        public static void InstallCrashHandlers()
        {
            Module1.InstallCrashHandlers();
        }
    };
}
