using System;
using System.IO;
using Xunit;

namespace SyvoNix.Tests
{
    public class CrashHandlingAndProxyTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "CrashHandlingTests-" + Guid.NewGuid().ToString("N"));
        private readonly string previousSettingsPath = _RSConfigC.RSConfig.SettingsPath;

        public CrashHandlingAndProxyTests()
        {
            _RSConfigC.RSConfig.SettingsPath = Path.Combine(folder, "Tormera.ini");
        }

        public void Dispose()
        {
            Module1.CleanupCrashHandlers();
            _RSConfigC.RSConfig.SettingsPath = previousSettingsPath;
            Environment.SetEnvironmentVariable("http_proxy", null);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void CrashReporterIsInstalledAsTheSettingsSayAndUninstalledOnCleanup()
        {
            SetupCrashHandlerManagedWrapper.InstallCrashHandlers();
            Assert.True(Module1.crHandler_WasInstalled());
            Assert.Equal(324, (int)Module1.crMiniDumpType);

            Module1.CleanupCrashHandlers();
            Assert.False(Module1.crHandler_WasInstalled());

            _RSConfigC.RSConfig.getRSConfig().SetInt("CrashHandler", "DisableCrashReport", 1);
            SetupCrashHandlerManagedWrapper.InstallCrashHandlers();
            Assert.False(Module1.crHandler_WasInstalled());
        }

        [Fact]
        public void ProxyValueFollowsTheSystemProxy()
        {
            Environment.SetEnvironmentVariable("http_proxy", "http://localhost:3128");
            Assert.Equal("localhost:3128", new TormeraHttpProxy().getHttpProxyValue());

            Environment.SetEnvironmentVariable("http_proxy", null);
            Assert.Equal("", new TormeraHttpProxy().getHttpProxyValue());
        }
    }
}
