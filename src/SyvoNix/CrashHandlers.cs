/*
 * Sets up process crash handling from the CrashHandler config section. When crash reports are not
 * disabled, it installs the reporter with a configurable minidump type. When exception handling is
 * not disabled, it routes unhandled managed exceptions into HandleException. HandleException
 * checks both switches again when the exception happens, passes the exception to the reporter and
 * then ends the process.
 */
using System;

internal unsafe partial class Module1
{
    internal static readonly char[] CrashHandlerSection = "CrashHandler".ToCharArray();

    internal static readonly char[] DisableExceptionHandlingKey = "DisableExceptionHandling".ToCharArray();

    internal static readonly char[] DisableCrashReportKey = "DisableCrashReport".ToCharArray();

    internal static BelsaTra.Tormera.TormeraState mTormeraStateForCrashHandler;

    internal static int mMaxRegType;

    internal static void InstallCrashHandlers()
    {
        if (IsCrashReportEnabled())
            crInstall(GetMiniDumpType());

        if (IsExceptionHandlingEnabled())
            InstallErrorHandlers();

        // Cleanup is registered for module unload in every case, even when neither handler was
        // installed.
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler((sender, e) => CleanupCrashHandlers());
    }

    internal static void SetupErrorHandlers()
    {
        // The event's exception object is ignored; the reporter gets a fixed code and a null
        // exception pointer.
        AppDomain.CurrentDomain.UnhandledException += (sender, e) => HandleException(0xE0434352u, null);
    }

    internal static bool IsCrashReportEnabled()
    {
        // A missing key reads as 0, so reports stay on unless the key is set to a non-zero value.
        return GetConfigInt(new string(CrashHandlerSection), new string(DisableCrashReportKey), 0) == 0;
    }

    internal static bool IsExceptionHandlingEnabled()
    {
        return GetConfigInt(new string(CrashHandlerSection), new string(DisableExceptionHandlingKey), 0) == 0;
    }

    internal static void InstallErrorHandlers()
    {
        SetupErrorHandlers();
    }

    internal static _MINIDUMP_TYPE GetMiniDumpType()
    {
        // A missing key falls back to 324; the integer is cast to the enum as it is, without
        // checking it.
        int dumpType = GetConfigInt(new string(CrashHandlerSection), "MiniDumpType", 324);
        return (_MINIDUMP_TYPE)dumpType;
    }

    internal static int HandleException(uint exceptionCode, _EXCEPTION_POINTERS* pep)
    {
        // If either switch is off, the method returns 0 and reports nothing.
        if (!IsExceptionHandlingEnabled())
            return 0;

        if (!IsCrashReportEnabled())
            return 0;

        crExceptionFilter(exceptionCode, pep);
        TerminateProcess(GetCurrentProcess(), 1u);
        return 1;
    }
}
