namespace _TormeraConfig_
{
    using System;
    using ManagedInterfaces;
    using MetaWeb.Config;

    partial class RadioStationsRestrictionsCfg : IRadioStationsRestrictionsCfg, IDisposable
    {
        public RadioStationsRestrictionsCfg()
        {}

        #pragma warning disable 1591    // Disable warnings related to missing XML documentation
        public int getCurrentSettingsView()
        {
            return RadioStationsRestrictionsCfg.getCurrentSettingsViewP(_RSConfigC.RSConfig.getRSConfig());
        }

        public void setCurrentSettingsView(System.Int32 settings)
        {
            RadioStationsRestrictionsCfg.setCurrentSettingsViewP(_RSConfigC.RSConfig.getRSConfig(), settings);
        }

        public int getRadioSettingsSimpleMode()
        {
            return RadioStationsRestrictionsCfg.getRadioSettingsSimpleModeP(_RSConfigC.RSConfig.getRSConfig());
        }

        public void setRadioSettingsSimpleMode(System.Int32 value)
        {
            RadioStationsRestrictionsCfg.setRadioSettingsSimpleModeP(_RSConfigC.RSConfig.getRSConfig(), value);
        }

        public int getMinMP3BrowseBitrate()
        {
            return RadioStationsRestrictionsCfg.getMinMP3BrowseBitrateP(_RSConfigC.RSConfig.getRSConfig());
        }

        public int getMinAACBrowseBitrate()
        {
            return RadioStationsRestrictionsCfg.getMinAACBrowseBitrateP(_RSConfigC.RSConfig.getRSConfig());
        }

        public int getMinWMABrowseBitrate()
        {
            return RadioStationsRestrictionsCfg.getMinWMABrowseBitrateP(_RSConfigC.RSConfig.getRSConfig());
        }

        public void setMinMP3BrowseBitrate(System.Int32 bitrate)
        {
            RadioStationsRestrictionsCfg.setMinMP3BrowseBitrateP(_RSConfigC.RSConfig.getRSConfig(), bitrate);
        }

        public void setMinWMABrowseBitrate(System.Int32 bitrate)
        {
            RadioStationsRestrictionsCfg.setMinWMABrowseBitrateP(_RSConfigC.RSConfig.getRSConfig(), bitrate);
        }

        public void setMinAACBrowseBitrate(System.Int32 bitrate)
        {
            RadioStationsRestrictionsCfg.setMinAACBrowseBitrateP(_RSConfigC.RSConfig.getRSConfig(), bitrate);
        }

        public bool getEnableMP3Browse()
        {
            bool b;
            bool e = RadioStationsRestrictionsCfg.getEnableMP3BrowseP(_RSConfigC.RSConfig.getRSConfig());
            b = e;
            return b;
        }

        public bool getEnableWMABrowse()
        {
            bool b;
            bool e = RadioStationsRestrictionsCfg.getEnableWMABrowseP(_RSConfigC.RSConfig.getRSConfig());
            b = e;
            return b;
        }

        public bool getEnableAACBrowse()
        {
            bool b;
            bool e = RadioStationsRestrictionsCfg.getEnableAACBrowseP(_RSConfigC.RSConfig.getRSConfig());
            b = e;
            return b;
        }

        public void setEnableMP3Browse(System.Boolean b)
        {
            RadioStationsRestrictionsCfg.setEnableMP3BrowseP(_RSConfigC.RSConfig.getRSConfig(), b);
        }

        public void setEnableWMABrowse(System.Boolean b)
        {
            RadioStationsRestrictionsCfg.setEnableWMABrowseP(_RSConfigC.RSConfig.getRSConfig(), b);
        }

        public void setEnableAACBrowse(System.Boolean b)
        {
            RadioStationsRestrictionsCfg.setEnableAACBrowseP(_RSConfigC.RSConfig.getRSConfig(), b);
        }

        public int getMinMP3MassRippingBitrate()
        {
            return RadioStationsRestrictionsCfg.getMinMP3MassRippingBitrateP(_RSConfigC.RSConfig.getRSConfig());
        }

        public int getMinAACMassRippingBitrate()
        {
            return RadioStationsRestrictionsCfg.getMinAACMassRippingBitrateP(_RSConfigC.RSConfig.getRSConfig());
        }

        public int getMinWMAMassRippingBitrate()
        {
            return RadioStationsRestrictionsCfg.getMinWMAMassRippingBitrateP(_RSConfigC.RSConfig.getRSConfig());
        }

        public void setMinMP3MassRippingBitrate(System.Int32 bitrate)
        {
            RadioStationsRestrictionsCfg.setMinMP3MassRippingBitrateP(_RSConfigC.RSConfig.getRSConfig(), bitrate);
        }

        public void setMinWMAMassRippingBitrate(System.Int32 bitrate)
        {
            RadioStationsRestrictionsCfg.setMinWMAMassRippingBitrateP(_RSConfigC.RSConfig.getRSConfig(), bitrate);
        }

        public void setMinAACMassRippingBitrate(System.Int32 bitrate)
        {
            RadioStationsRestrictionsCfg.setMinAACMassRippingBitrateP(_RSConfigC.RSConfig.getRSConfig(), bitrate);
        }

        public bool getEnableMP3MassRipping()
        {
            bool b;
            bool e = RadioStationsRestrictionsCfg.getEnableMP3MassRippingP(_RSConfigC.RSConfig.getRSConfig());
            b = e;
            return b;
        }

        public bool getEnableWMAMassRipping()
        {
            bool b;
            bool e = RadioStationsRestrictionsCfg.getEnableWMAMassRippingP(_RSConfigC.RSConfig.getRSConfig());
            b = e;
            return b;
        }

        public bool getEnableAACMassRipping()
        {
            bool b;
            bool e = RadioStationsRestrictionsCfg.getEnableAACMassRippingP(_RSConfigC.RSConfig.getRSConfig());
            b = e;
            return b;
        }

        public void setEnableMP3MassRipping(System.Boolean b)
        {
            RadioStationsRestrictionsCfg.setEnableMP3MassRippingP(_RSConfigC.RSConfig.getRSConfig(), b);
        }

        public void setEnableWMAMassRipping(System.Boolean b)
        {
            RadioStationsRestrictionsCfg.setEnableWMAMassRippingP(_RSConfigC.RSConfig.getRSConfig(), b);
        }

        public void setEnableAACMassRipping(System.Boolean b)
        {
            RadioStationsRestrictionsCfg.setEnableAACMassRippingP(_RSConfigC.RSConfig.getRSConfig(), b);
        }

        public int getShowMultiStreamsFilter()
        {
            return RadioStationsRestrictionsCfg.getShowMultiStreamsFilterP(_RSConfigC.RSConfig.getRSConfig());
        }

        public void setShowMultiStreamsFilter(System.Int32 multi)
        {
            RadioStationsRestrictionsCfg.setShowMultiStreamsFilterP(_RSConfigC.RSConfig.getRSConfig(), multi);
        }

        public int getBrowsingSongDetectionRate()
        {
            return RadioStationsRestrictionsCfg.getBrowsingSongDetectionRateP(_RSConfigC.RSConfig.getRSConfig());
        }

        public void setBrowsingSongDetectionRate(int rate)
        {
            RadioStationsRestrictionsCfg.setBrowsingSongDetectionRateP(_RSConfigC.RSConfig.getRSConfig(), rate);
        }

        public int getMassRippingSongDetectionRate()
        {
            return RadioStationsRestrictionsCfg.getMassRippingSongDetectionRateP(_RSConfigC.RSConfig.getRSConfig());
        }

        public void setMassRippingSongDetectionRate(int rate)
        {
            RadioStationsRestrictionsCfg.setMassRippingSongDetectionRateP(_RSConfigC.RSConfig.getRSConfig(), rate);
        }

        public bool getBrowsingRecordabilityStationsCompleteSongs()
        {
            bool b;
            bool e = RadioStationsRestrictionsCfg.getBrowsingRecordabilityStationsCompleteSongsP(_RSConfigC.RSConfig.getRSConfig());
            b = e;
            return b;
        }

        public void setBrowsingRecordabilityStationsCompleteSongs(System.Boolean b)
        {
            RadioStationsRestrictionsCfg.setBrowsingRecordabilityStationsCompleteSongsP(_RSConfigC.RSConfig.getRSConfig(), b);
        }

        public bool getMassRippingRecordabilityStationsCompleteSongs()
        {
            bool b;
            bool e = RadioStationsRestrictionsCfg.getMassRippingRecordabilityStationsCompleteSongsP(_RSConfigC.RSConfig.getRSConfig());
            b = e;
            return b;
        }

        public void setMassRippingRecordabilityStationsCompleteSongs(System.Boolean b)
        {
            RadioStationsRestrictionsCfg.setMassRippingRecordabilityStationsCompleteSongsP(_RSConfigC.RSConfig.getRSConfig(), b);
        }

        public void setShowBlackListedStations(System.Boolean b)
        {
            RadioStationsRestrictionsCfg.setShowBlackListedStationsP(_RSConfigC.RSConfig.getRSConfig(), b);
        }

        public bool getShowBlackListedStations()
        {
            bool b;
            bool e = RadioStationsRestrictionsCfg.getShowBlackListedStationsP(_RSConfigC.RSConfig.getRSConfig());
            b = e;
            return b;
        }

        #pragma warning restore 1591

        void ReleaseManagedResources()
        {}

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ReleaseManagedResources();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
