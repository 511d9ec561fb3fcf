using System;
using Xunit;

namespace SyvoNix.Tests
{
    public class CrashHandlingAndProxyTests : TemporarySettingsFolder
    {
        public override void Dispose()
        {
            Module1.CleanupCrashHandlers();
            Environment.SetEnvironmentVariable("http_proxy", null);
            base.Dispose();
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
