using System;
using System.Collections.Generic;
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
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                kernel.ShowRadioStationsRestrictionsDialog();
                kernel.ShowFilterSettingsAdvancedDialog();
                Assert.NotNull(kernel.getZoomFactorList());
                TormeraManagerImpl* manager = (TormeraManagerImpl*)kernel.GetTormeraInterfaces().getTormeraManager();
                Assert.True(manager != null);
                Module1.CloseApplication(manager);
                Module1.MinimizeOrRestoreMainWndAsync(manager, true);
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("radio stations restrictions dialog", output.ToString());
            Assert.Contains("advanced filter settings dialog", output.ToString());
            Assert.Contains("list the zoom factors", output.ToString());
            Assert.Contains("close the application", output.ToString());
            Assert.Contains("minimize the main window", output.ToString());
            Assert.IsType<LicenseValidatorImpl>(LicenseValidator.Instance);
            kernel.Dispose();
        }

        [Fact]
        public void DiskSpaceCheckReportsAMissingTempFolderOnly()
        {
            ManagedKernel kernel = new ManagedKernel();
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                MetaWeb.Config.MetaWebConfig.Instance.CommonConfig.TempFolder = folder;
                TormeraConfigImpl.CreateTormeraConfigImpl();
                kernel.onFoldersListChange();
                Assert.Equal("", output.ToString());

                MetaWeb.Config.MetaWebConfig.Instance.CommonConfig.TempFolder = Path.Combine(folder, "missing");
                TormeraConfigImpl.CreateTormeraConfigImpl();
                kernel.onFoldersListChange();
                Assert.Contains("does not exist: " + Path.Combine(folder, "missing"), output.ToString());
            }
            finally
            {
                Console.SetOut(console);
            }
        }
    }
}
