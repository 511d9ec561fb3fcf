using System;
using System.IO;
using ManagedInterfaces;
using Xunit;

namespace SyvoNix.Tests
{
    public class SettingsTests : TemporarySettingsFolder
    {
        private void LoadStoreFrom(string path)
        {
            _RSConfigC.RSConfig.SettingsPath = Path.Combine(folder, "elsewhere.ini");
            _RSConfigC.RSConfig.getRSConfig();
            _RSConfigC.RSConfig.SettingsPath = path;
        }

        private static void AssertChanged(RSConfigWrapper config)
        {
            Assert.False(config.getCommonConfig().ShowLegalWarning_SaveMusic);
            Assert.Equal(7, config.getCommonConfig().MusicUniverseDataFileVersion);
            Assert.True(config.getAutoRipConfig().getLimitBandwidth());
            Assert.Equal(12, config.getAutoRipConfig().MaxSongLengthMinutes);
            Assert.Equal(128, config.getAutoRipConfig().getRadioStationsRestrictionsCfg().getMinMP3BrowseBitrate());
            Assert.Equal(3, config.getAutoRipConfig().getRadioLeftSideRestrictionCfg().getColumnView());
            Assert.True(config.getPodcastConfig().IsSecondaryLanguageActive);
            Assert.True(config.getCaptureVideoConfig().VSyncAnalysis);
            Assert.True(config.getCaptureAudioConfig().ShowItemsInTableView);
        }

        [Fact]
        public void ChangedSettingsAreKeptForTheNextStart()
        {
            RSConfigWrapper config = TormeraConfigImpl.CreateTormeraConfigImpl();
            Assert.Same(config, RSConfigWrapper.Instance);
            string changed = null;
            config.getCaptureAudioConfig().PropertyChanged += (sender, e) => changed = e.PropertyName;

            config.getCommonConfig().ShowLegalWarning_SaveMusic = false;
            config.getCommonConfig().MusicUniverseDataFileVersion = 7;
            config.getAutoRipConfig().setLimitBandwidth(true);
            config.getAutoRipConfig().MaxSongLengthMinutes = 12;
            config.getAutoRipConfig().getRadioStationsRestrictionsCfg().setMinMP3BrowseBitrate(128);
            config.getAutoRipConfig().getRadioLeftSideRestrictionCfg().setColumnView(3);
            config.getPodcastConfig().IsSecondaryLanguageActive = true;
            config.getCaptureVideoConfig().VSyncAnalysis = true;
            config.getCaptureAudioConfig().ShowItemsInTableView = true;

            Assert.Equal("ShowItemsInTableView", changed);
            AssertChanged(config);
            config.Dispose();

            LoadStoreFrom(_RSConfigC.RSConfig.SettingsPath);
            RSConfigWrapper restarted = TormeraConfigImpl.CreateTormeraConfigImpl();
            AssertChanged(restarted);
            restarted.Dispose();
        }

        [Fact]
        public void MissingFileOrKeyGivesTheDefaults()
        {
            RSConfigWrapper config = TormeraConfigImpl.CreateTormeraConfigImpl();
            Assert.True(config.getCommonConfig().ShowLegalWarning_SaveMusic);
            Assert.True(config.getCommonConfig().IsFirstRunOfCurrentMajorVersion);
            Assert.True(config.getCaptureBackendConfig().UpdateEnabled);
            Assert.Equal(0, config.getCommonConfig().MusicUniverseDataFileVersion);
            Assert.False(config.getAutoRipConfig().getLimitBandwidth());
            Assert.Equal(0, config.getAutoRipConfig().getRippingThresholdConfig().UnitTime);
            Assert.Equal(324, Module1.GetConfigInt("CrashHandling", "MiniDumpType", 324));
            Assert.False(File.Exists(_RSConfigC.RSConfig.SettingsPath));

            string path = Path.Combine(folder, "Tormera.ini");
            File.WriteAllText(path, "[CommonConfig]\r\nShowLegalWarning_SaveMusic=0\r\n\r\n[AutoRipConfig]\r\nLimitBandwidth=1\r\n");
            LoadStoreFrom(path);
            Assert.False(config.getCommonConfig().ShowLegalWarning_SaveMusic);
            Assert.True(config.getCommonConfig().ShowLegalWarning_MusicWishes);
            Assert.True(config.getAutoRipConfig().getLimitBandwidth());
            Assert.Equal(0, config.getAutoRipConfig().getUserBandwidth());
            config.Dispose();
        }

        [Fact]
        public void ShowItemsInTableViewNotifiesOnlyOnARealChange()
        {
            RSConfigWrapper config = TormeraConfigImpl.CreateTormeraConfigImpl();
            ICaptureAudioConfig audio = config.getCaptureAudioConfig();
            int notified = 0;
            audio.PropertyChanged += (sender, e) => notified++;

            audio.ShowItemsInTableView = true;
            audio.ShowItemsInTableView = true;
            Assert.Equal(1, notified);
            audio.ShowItemsInTableView = false;
            Assert.Equal(2, notified);
            config.Dispose();
        }
    }
}
