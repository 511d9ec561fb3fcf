using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using CaptureCore;
using EncodingProfiles;
using PluginsManager;
using TormeraComponents;
using Xunit;

namespace SyvoNix.Tests
{
    public class KernelTests : TemporarySettingsFolder
    {
        private class HostComponent : ITormeraComponent
        {
        }

        private readonly string previousTempFolder = MetaWeb.Config.MetaWebConfig.Instance.CommonConfig.TempFolder;

        public override void Dispose()
        {
            MetaWeb.Config.MetaWebConfig.Instance.CommonConfig.TempFolder = previousTempFolder;
            TormeraInfo.Instance.IsTormeraTVPlayer = false;
            base.Dispose();
        }

        [Fact]
        public void NewKernelJoinsItsPartsAndLoadsCoreComponentsFirst()
        {
            ManagedKernel kernel = new ManagedKernel();
            Assert.IsType<FeaturesValidator>(kernel.GetTormeraInterfaces().getFeaturesValidator());
            Assert.Same(kernel.GetTormeraInterfaces(), kernel.GetTormeraInterfacesCollector());
            Assert.Same(kernel.getAudioCutter(), kernel.getAudioCutter());

            HostComponent hostComponent = new HostComponent();
            kernel.AddComponentDlls(new List<ITormeraComponent> { hostComponent });
            Assert.Collection(kernel.tormeraComponentsList,
                component => Assert.IsType<CaptureCoreComponent>(component),
                component => Assert.IsType<EncodingProfilesComponent>(component),
                component => Assert.IsType<PluginsManagerComponent>(component),
                component => Assert.Same(hostComponent, component));

            TormeraInfo.Instance.IsTormeraTVPlayer = true;
            ManagedKernel tvPlayerKernel = new ManagedKernel();
            tvPlayerKernel.AddComponentDlls(new List<ITormeraComponent> { hostComponent });
            Assert.DoesNotContain(tvPlayerKernel.tormeraComponentsList, component => component is PluginsManagerComponent);
            Assert.Equal(3, tvPlayerKernel.tormeraComponentsList.Count);
        }

        [Fact]
        public unsafe void NewKernelHandsOnItsMainWindowNativeManagerAndLicenseValidator()
        {
            ManagedKernel kernel = new ManagedKernel();
            string output = TestConsole.CaptureConsole(() =>
            {
                kernel.ShowRadioStationsRestrictionsDialog();
                kernel.ShowFilterSettingsAdvancedDialog();
                Assert.NotNull(kernel.getZoomFactorList());
                TormeraManagerImpl* manager = (TormeraManagerImpl*)kernel.GetTormeraInterfaces().getTormeraManager();
                Assert.True(manager != null);
                Module1.CloseApplication(manager);
                Module1.MinimizeOrRestoreMainWndAsync(manager, true);
            });
            Assert.Contains("radio stations restrictions dialog", output);
            Assert.Contains("advanced filter settings dialog", output);
            Assert.Contains("list the zoom factors", output);
            Assert.Contains("close the application", output);
            Assert.Contains("minimize the main window", output);
            Assert.IsType<LicenseValidatorImpl>(LicenseValidator.Instance);
            kernel.Dispose();
        }

        [Fact]
        public void ProfilingTracesEndOnceAtKernelDisposeAndOnASecondDispose()
        {
            var trace = new StringWriter();
            var listener = new TextWriterTraceListener(trace);
            Trace.Listeners.Add(listener);
            try
            {
                ManagedKernel kernel = new ManagedKernel();
                kernel.SetMainEnteredTime(DateTime.Now, Environment.TickCount);
                kernel.StartShowDialogInitProfiling();
                kernel.Dispose();

                var profilingHelper = new ProfilingHelper(DateTime.Now);
                profilingHelper.StartShowDialogProfiling();
                profilingHelper.Dispose();
                profilingHelper.Dispose();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            string[] lines = trace.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, Array.FindAll(lines, line => line.StartsWith("Tormera show dialog: ")).Length);
            Assert.Equal(new[] { true, false }, Array.ConvertAll(Array.FindAll(lines, line => line.StartsWith("Tormera running: ")), line => line.EndsWith("(ended at shutdown)")));
        }

        [Fact]
        public void DiskSpaceCheckReportsAMissingTempFolderOnly()
        {
            ManagedKernel kernel = new ManagedKernel();
            string output = TestConsole.CaptureConsole(() =>
            {
                MetaWeb.Config.MetaWebConfig.Instance.CommonConfig.TempFolder = folder;
                TormeraConfigImpl.CreateTormeraConfigImpl();
                kernel.onFoldersListChange();
            });
            Assert.Equal("", output);

            output = TestConsole.CaptureConsole(() =>
            {
                MetaWeb.Config.MetaWebConfig.Instance.CommonConfig.TempFolder = Path.Combine(folder, "missing");
                TormeraConfigImpl.CreateTormeraConfigImpl();
                kernel.onFoldersListChange();
            });
            Assert.Contains("does not exist: " + Path.Combine(folder, "missing"), output);
        }
    }
}
