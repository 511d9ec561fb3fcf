using System;
using System.IO;
using ManagedConfig;
using ManagedInterfaces;
using TormeraComponents;
using Xunit;

namespace SyvoNix.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void KernelFeaturesValidatorAnswersWithoutLicence()
        {
            IFeaturesValidator validator = new ManagedKernel().GetTormeraInterfaces().getFeaturesValidator();
            TextWriter console = Console.Out;
            StringWriter silent = new StringWriter();
            StringWriter shown = new StringWriter();
            try
            {
                Console.SetOut(silent);
                Assert.False(validator.isFeatureAllowed(EnumTormeraFeatures.FeatureCapture, false));
                Console.SetOut(shown);
                Assert.False(validator.isFeatureAllowed(EnumTormeraFeatures.FeatureCapture, true));
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Equal("", silent.ToString());
            Assert.Equal("DialogAPI: feature unavailable: FeatureCapture" + Environment.NewLine, shown.ToString());
            Assert.True(validator.isFeatureVisible(EnumTormeraFeatures.FeatureCapture));
            Assert.True(validator.isFeatureLimited(EnumTormeraFeatures.FeatureCapture));
            Assert.False(validator.isFeatureVisible(EnumTormeraFeatures.FeatureConvert));
            Assert.False(validator.isFeatureLimited(EnumTormeraFeatures.FeatureConvert));
            Assert.True(((LicensesManager)validator).IsDemoLicense());
            Assert.False(((LicensesManager)validator).IsLicenseContainingAbo());
        }

        [Fact]
        public unsafe void DemoCounterAddsUpAndANewLicenceManagerReadsItFromTheFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string savedPath = Module1.DemoCounterFilePath;
            Module1.DemoCounterFilePath = Path.Combine(folder, "democounter.dat");
            CRSLicenseManagerImpl* reader = Module1.InitLicenseManager((CRSLicenseManagerImpl*)Module1.@new(40u));
            try
            {
                Assert.Equal(0u, Module1.GetDemoCounter2(reader, EnumTormeraFeatures.FeatureCapture));
                using (FeaturesValidator validator = new FeaturesValidator())
                {
                    validator.incrementDemoCounter(EnumTormeraFeatures.FeatureCapture, 2, false);
                    validator.incrementDemoCounter(EnumTormeraFeatures.FeatureCapture, 3, false);
                    validator.incrementDemoCounter(EnumTormeraFeatures.FeatureAutotagger, 1, false);
                }
                Module1.bri(reader);
                Module1.InitLicenseManager(reader);
                Assert.Equal(5u, Module1.GetDemoCounter2(reader, EnumTormeraFeatures.FeatureCapture));
                Assert.Equal(1u, Module1.GetDemoCounter2(reader, EnumTormeraFeatures.FeatureAutotagger));
                Assert.Equal(0u, Module1.GetDemoCounter2(reader, EnumTormeraFeatures.FeatureAudioPlatform));
            }
            finally
            {
                Module1.bri(reader);
                Module1.delete(reader, 40u);
                Module1.DemoCounterFilePath = savedPath;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ChangeViewResetsTabsOnlyForANewViewAndRestartsOnlyWhenAsked()
        {
            RestartListener listener = new RestartListener();
            using (FeaturesValidator validator = new FeaturesValidator())
            {
                validator.registerLicenseChangeListener(listener);
                int view = CommonConfig.Instance.TormeraView;
                VisibleTabsConfig.Instance.VisibleTabs = 5;
                validator.ChangeViewFromBuyNowDialog(view, false);
                Assert.Equal(5, VisibleTabsConfig.Instance.VisibleTabs);
                validator.ChangeViewFromBuyNowDialog(view + 1, false);
                Assert.Equal(view + 1, CommonConfig.Instance.TormeraView);
                Assert.Equal(VisibleTabsConfig.DefaultVisibleTabs, VisibleTabsConfig.Instance.VisibleTabs);
                Assert.Equal(0, listener.Restarts);
                validator.ChangeViewFromBuyNowDialog(view + 1, true);
                Assert.Equal(1, listener.Restarts);
            }
        }

        private class RestartListener : IRSManagedLicenseManagerListener
        {
            public int Restarts;

            public void restartTormeraOnActiveViewChanged()
            {
                Restarts++;
            }
        }
    }
}
