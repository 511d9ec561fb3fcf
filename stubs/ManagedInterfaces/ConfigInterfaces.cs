// Stand-in for the ManagedInterfaces assembly: the settings interfaces the kernel implements.
using System;
using System.ComponentModel;
using MediaManager.TVCapture;

namespace ManagedInterfaces
{
    public abstract class RSConfigWrapper
    {
        public static RSConfigWrapper Instance { get; set; }

        public abstract ICommonConfig getCommonConfig();
        public abstract IAutoRipConfig getAutoRipConfig();
        public abstract IPodcastConfig getPodcastConfig();
        public abstract ICaptureBackendConfig getCaptureBackendConfig();
        public abstract ICaptureAudioConfig getCaptureAudioConfig();
        public abstract ICaptureVideoConfig getCaptureVideoConfig();
        public abstract IntPtr getUnmanagedRSConfig();
        public abstract void Dispose();
    }

    public interface ICommonConfig
    {
        string getTempFolder();
        bool getDebugShowUnfilteredWishlistState();
        bool getShowPinCategoriesWarningMessage();
        void setShowPinCategoriesWarningMessage(bool b);
        int getForcedMainWndMinHeight();
        bool getArtistBrowserImagesEnhancedLook();
        int MusicUniverseDataFileVersion { get; set; }
        bool ShowLegalWarning_SearchMusicRecord { get; set; }
        bool ShowLegalWarning_MusicWishes { get; set; }
        bool ShowLegalWarning_SaveMusic { get; set; }
        bool IsFirstRunOfCurrentMajorVersion { get; set; }
    }

    public interface IAutoRipConfig
    {
        IRippingThresholdConfig getRippingThresholdConfig();
        IRadioStationsRestrictionsCfg getRadioStationsRestrictionsCfg();
        IRadioLeftSideRestrictionConfig getRadioLeftSideRestrictionCfg();
        int getSoftStopTimeOut();
        bool getDontBotherQualityWarning();
        int getMaxNrOfServers();
        void setMaxNrOfServers(int n);
        bool getLimitServers();
        void setLimitServers(bool blimit);
        bool getNoLimitAutoRipRipping();
        void setNoLimitAutoRipRipping(bool b);
        int getUserBandwidth();
        void setUserBandwidth(int band);
        bool getLimitBandwidth();
        void setLimitBandwidth(bool v);
        bool getDebugShowRipCutSDK();
        bool getDebugDoNotStartPlayStationOnForwardBtn();
        int getSortType();
        void setSortType(int sortType);
        int CurrentSingleStationTab { get; set; }
        bool getNoLimitJob();
        void setNoLimitJob(bool b);
        bool getShowOnlyLocalHistoryTracks();
        void setShowOnlyLocalHistoryTracks(bool showOnlyLocalHistoryTracks);
        bool StopStationIfLongSong { get; set; }
        int MaxSongLengthMinutes { get; set; }
    }

    public interface IRippingThresholdConfig
    {
        int UnitTime { get; }
        int UnitTimeRel { get; }
        int BadLimit { get; }
        int GoodLimit { get; }
        int BadLimitThresholdRel { get; }
        int GoodLimitThresholdRel { get; }
    }

    public interface IRadioStationsRestrictionsCfg
    {
        int getCurrentSettingsView();
        void setCurrentSettingsView(int settings);
        int getRadioSettingsSimpleMode();
        void setRadioSettingsSimpleMode(int value);
        int getMinMP3BrowseBitrate();
        int getMinAACBrowseBitrate();
        int getMinWMABrowseBitrate();
        void setMinMP3BrowseBitrate(int bitrate);
        void setMinWMABrowseBitrate(int bitrate);
        void setMinAACBrowseBitrate(int bitrate);
        bool getEnableMP3Browse();
        bool getEnableWMABrowse();
        bool getEnableAACBrowse();
        void setEnableMP3Browse(bool b);
        void setEnableWMABrowse(bool b);
        void setEnableAACBrowse(bool b);
        int getMinMP3MassRippingBitrate();
        int getMinAACMassRippingBitrate();
        int getMinWMAMassRippingBitrate();
        void setMinMP3MassRippingBitrate(int bitrate);
        void setMinWMAMassRippingBitrate(int bitrate);
        void setMinAACMassRippingBitrate(int bitrate);
        bool getEnableMP3MassRipping();
        bool getEnableWMAMassRipping();
        bool getEnableAACMassRipping();
        void setEnableMP3MassRipping(bool b);
        void setEnableWMAMassRipping(bool b);
        void setEnableAACMassRipping(bool b);
        int getShowMultiStreamsFilter();
        void setShowMultiStreamsFilter(int multi);
        int getBrowsingSongDetectionRate();
        void setBrowsingSongDetectionRate(int rate);
        int getMassRippingSongDetectionRate();
        void setMassRippingSongDetectionRate(int rate);
        bool getBrowsingRecordabilityStationsCompleteSongs();
        void setBrowsingRecordabilityStationsCompleteSongs(bool b);
        bool getMassRippingRecordabilityStationsCompleteSongs();
        void setMassRippingRecordabilityStationsCompleteSongs(bool b);
        void setShowBlackListedStations(bool b);
        bool getShowBlackListedStations();
    }

    public interface IRadioLeftSideRestrictionConfig
    {
        int getColumnView();
        void setColumnView(int colCnt);
    }

    public interface IPodcastConfig
    {
        bool IsSecondaryLanguageActive { get; set; }
    }

    public interface ICaptureBackendConfig
    {
        bool UpdateEnabled { get; }
    }

    public interface ICaptureAudioConfig : INotifyPropertyChanged
    {
        bool ShowFilterBar { get; set; }
        bool ShowItemsInTableView { get; set; }
    }

    public interface ICaptureVideoConfig
    {
        CaptureVideoSortOrder ItemsSortOrder { get; }
        bool VSyncAnalysis { get; set; }
        bool ShowFilterBar { get; set; }
        bool QueuedRecordingTestingEnabled { get; }
        int QueuedRecordingTestingTimePerTrack { get; }
        bool AlwaysUseSelectedBrowser { get; set; }
        bool FirefoxForceFullHDAddonInstalled { get; set; }
        bool DoNotShowRAMLimitsWarningAgain { get; set; }
    }
}
