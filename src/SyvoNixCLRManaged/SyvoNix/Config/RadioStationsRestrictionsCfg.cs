/*
 * Persists radio-station restriction settings in the shared RSConfig store under section
 * "RadioStationsRestrictionsCfg". Public get/set methods each fetch the store and forward to a
 * private static helper keyed by the setting's name. The settings come in parallel groups: minimum
 * bitrates and enable flags for each format (MP3, AAC, WMA), kept separately for browsing and for
 * mass ripping. Beside them are values for the view, the mode, the multi-stream filter, the
 * song-detection rates, complete songs and blacklisting. Values pass through with no range check
 * and no caching, and no member raises a notification or calls GC.KeepAlive.
 */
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
        /// <summary>
        /// No enum mapping happens here; the raw int under key CurrentSettingsView is returned,
        /// with 0 as GetInt's third argument.
        /// </summary>
        public int getCurrentSettingsView()
        {
            return RadioStationsRestrictionsCfg.getCurrentSettingsViewP(_RSConfigC.RSConfig.getRSConfig());
        }

        /// <summary>
        /// For example, setCurrentSettingsView(2) calls SetInt with this section,
        /// "CurrentSettingsView" and 2; the same key is read by the getter above.
        /// </summary>
        public void setCurrentSettingsView(System.Int32 settings)
        {
            RadioStationsRestrictionsCfg.setCurrentSettingsViewP(_RSConfigC.RSConfig.getRSConfig(), settings);
        }

        /// <summary>
        /// Stored and returned as an int rather than a bool; no number is interpreted here.
        /// </summary>
        public int getRadioSettingsSimpleMode()
        {
            return RadioStationsRestrictionsCfg.getRadioSettingsSimpleModeP(_RSConfigC.RSConfig.getRSConfig());
        }

        /// <summary>
        /// The value is written under RadioSettingsSimpleMode without conversion, so 1 is stored as
        /// 1.
        /// </summary>
        public void setRadioSettingsSimpleMode(System.Int32 value)
        {
            RadioStationsRestrictionsCfg.setRadioSettingsSimpleModeP(_RSConfigC.RSConfig.getRSConfig(), value);
        }

        /// <summary>
        /// The three browse-bitrate getters read one key per format (MinMP3BrowseBitrate,
        /// MinAACBrowseBitrate, MinWMABrowseBitrate); each is independent, so changing one leaves
        /// the others as stored.
        /// </summary>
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

        /// <summary>
        /// Setters are declared in the order MP3, WMA, AAC and getters in the order MP3, AAC, WMA;
        /// the order has no effect, since only the key strings pair them.
        /// </summary>
        public void setMinMP3BrowseBitrate(System.Int32 bitrate)
        {
            // bitrate goes to SetInt unchanged, so 128 is stored as 128 under MinMP3BrowseBitrate.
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

        /// <summary>
        /// The browse enable flags are separate from the minimum bitrates: disabling a format
        /// leaves its stored minimum bitrate in place.
        /// </summary>
        public bool getEnableMP3Browse()
        {
            return RadioStationsRestrictionsCfg.getEnableMP3BrowseP(_RSConfigC.RSConfig.getRSConfig());
        }

        public bool getEnableWMABrowse()
        {
            return RadioStationsRestrictionsCfg.getEnableWMABrowseP(_RSConfigC.RSConfig.getRSConfig());
        }

        /// <summary>
        /// Each format's browse flag is read on its own; no method here combines the three into one
        /// answer.
        /// </summary>
        public bool getEnableAACBrowse()
        {
            return RadioStationsRestrictionsCfg.getEnableAACBrowseP(_RSConfigC.RSConfig.getRSConfig());
        }

        /// <summary>
        /// Each setter writes only its own format's flag, so setEnableMP3Browse(false) leaves
        /// EnableWMABrowse and EnableAACBrowse as stored.
        /// </summary>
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

        /// <summary>
        /// The mass-ripping minimums use their own keys (MinMP3MassRippingBitrate and the like), so
        /// they do not follow the browse minimums; setting one group never changes the other.
        /// </summary>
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

        /// <summary>
        /// These pass values through like the browse setters: setMinWMAMassRippingBitrate(64)
        /// writes 64 under MinWMAMassRippingBitrate and touches nothing else.
        /// </summary>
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

        /// <summary>
        /// The mass-ripping enable flags mirror the browse flags under separate keys, and all three
        /// pass false as GetBool's third argument.
        /// </summary>
        public bool getEnableMP3MassRipping()
        {
            return RadioStationsRestrictionsCfg.getEnableMP3MassRippingP(_RSConfigC.RSConfig.getRSConfig());
        }

        public bool getEnableWMAMassRipping()
        {
            return RadioStationsRestrictionsCfg.getEnableWMAMassRippingP(_RSConfigC.RSConfig.getRSConfig());
        }

        public bool getEnableAACMassRipping()
        {
            return RadioStationsRestrictionsCfg.getEnableAACMassRippingP(_RSConfigC.RSConfig.getRSConfig());
        }

        /// <summary>
        /// Writes only the MP3 mass-ripping flag; the browse flag EnableMP3Browse is unaffected.
        /// </summary>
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

        /// <summary>
        /// Although named like a flag, the multi-stream filter is stored and returned as an int, so
        /// values other than 0 and 1 pass through.
        /// </summary>
        public int getShowMultiStreamsFilter()
        {
            return RadioStationsRestrictionsCfg.getShowMultiStreamsFilterP(_RSConfigC.RSConfig.getRSConfig());
        }

        public void setShowMultiStreamsFilter(System.Int32 multi)
        {
            RadioStationsRestrictionsCfg.setShowMultiStreamsFilterP(_RSConfigC.RSConfig.getRSConfig(), multi);
        }

        /// <summary>
        /// Browsing and mass ripping keep separate song-detection rates (BrowsingSongDetectionRate
        /// and MassRippingSongDetectionRate); each get/set pair touches only its own key.
        /// </summary>
        public int getBrowsingSongDetectionRate()
        {
            return RadioStationsRestrictionsCfg.getBrowsingSongDetectionRateP(_RSConfigC.RSConfig.getRSConfig());
        }

        /// <summary>
        /// rate is an int stored without bounds, so -1 or 0 is written as given.
        /// </summary>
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

        /// <summary>
        /// The complete-songs settings are bools, again split into a browsing key and a
        /// mass-ripping key, each read with false as GetBool's third argument.
        /// </summary>
        public bool getBrowsingRecordabilityStationsCompleteSongs()
        {
            return RadioStationsRestrictionsCfg.getBrowsingRecordabilityStationsCompleteSongsP(_RSConfigC.RSConfig.getRSConfig());
        }

        /// <summary>
        /// Writes only the browsing complete-songs key; the mass-ripping counterpart below stays as
        /// stored.
        /// </summary>
        public void setBrowsingRecordabilityStationsCompleteSongs(System.Boolean b)
        {
            RadioStationsRestrictionsCfg.setBrowsingRecordabilityStationsCompleteSongsP(_RSConfigC.RSConfig.getRSConfig(), b);
        }

        public bool getMassRippingRecordabilityStationsCompleteSongs()
        {
            return RadioStationsRestrictionsCfg.getMassRippingRecordabilityStationsCompleteSongsP(_RSConfigC.RSConfig.getRSConfig());
        }

        /// <summary>
        /// Writes only the mass-ripping complete-songs key, independent of the browsing one above.
        /// </summary>
        public void setMassRippingRecordabilityStationsCompleteSongs(System.Boolean b)
        {
            RadioStationsRestrictionsCfg.setMassRippingRecordabilityStationsCompleteSongsP(_RSConfigC.RSConfig.getRSConfig(), b);
        }

        /// <summary>
        /// The setter is declared before its getter here; both use the key ShowBlackListedStations
        /// in the same section.
        /// </summary>
        public void setShowBlackListedStations(System.Boolean b)
        {
            RadioStationsRestrictionsCfg.setShowBlackListedStationsP(_RSConfigC.RSConfig.getRSConfig(), b);
        }

        /// <summary>
        /// Returns the blacklist flag, with false as GetBool's third argument.
        /// </summary>
        public bool getShowBlackListedStations()
        {
            return RadioStationsRestrictionsCfg.getShowBlackListedStationsP(_RSConfigC.RSConfig.getRSConfig());
        }

        #pragma warning restore 1591

        void ReleaseManagedResources()
        {}

        /// <summary>
        /// Dispose(false) does no work, and Dispose(true) only calls the empty release method.
        /// </summary>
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

        /// <summary>
        /// Every helper from here down uses section "RadioStationsRestrictionsCfg" with a key equal
        /// to the public method's setting name. A getter and its setter pair only through identical
        /// key strings, so a typo in one would make the pair read and write different values.
        /// </summary>
        private static int getCurrentSettingsViewP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetInt("RadioStationsRestrictionsCfg", "CurrentSettingsView", 0);
        }

        private static void setCurrentSettingsViewP(_RSConfigC.RSConfig cfg, int value)
        {
            cfg.SetInt("RadioStationsRestrictionsCfg", "CurrentSettingsView", value);
        }

        private static int getRadioSettingsSimpleModeP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetInt("RadioStationsRestrictionsCfg", "RadioSettingsSimpleMode", 0);
        }

        private static void setRadioSettingsSimpleModeP(_RSConfigC.RSConfig cfg, int value)
        {
            cfg.SetInt("RadioStationsRestrictionsCfg", "RadioSettingsSimpleMode", value);
        }

        /// <summary>
        /// Throughout this class, int helpers pass 0 as GetInt's third argument and bool helpers
        /// pass false to GetBool.
        /// </summary>
        private static int getMinMP3BrowseBitrateP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetInt("RadioStationsRestrictionsCfg", "MinMP3BrowseBitrate", 0);
        }

        private static int getMinAACBrowseBitrateP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetInt("RadioStationsRestrictionsCfg", "MinAACBrowseBitrate", 0);
        }

        private static int getMinWMABrowseBitrateP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetInt("RadioStationsRestrictionsCfg", "MinWMABrowseBitrate", 0);
        }

        private static void setMinMP3BrowseBitrateP(_RSConfigC.RSConfig cfg, int value)
        {
            cfg.SetInt("RadioStationsRestrictionsCfg", "MinMP3BrowseBitrate", value);
        }

        private static void setMinWMABrowseBitrateP(_RSConfigC.RSConfig cfg, int value)
        {
            cfg.SetInt("RadioStationsRestrictionsCfg", "MinWMABrowseBitrate", value);
        }

        private static void setMinAACBrowseBitrateP(_RSConfigC.RSConfig cfg, int value)
        {
            cfg.SetInt("RadioStationsRestrictionsCfg", "MinAACBrowseBitrate", value);
        }

        /// <summary>
        /// The format flags are stored one key per format and phase, six in all: three for browsing
        /// and three for mass ripping.
        /// </summary>
        private static bool getEnableMP3BrowseP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("RadioStationsRestrictionsCfg", "EnableMP3Browse", false);
        }

        private static bool getEnableWMABrowseP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("RadioStationsRestrictionsCfg", "EnableWMABrowse", false);
        }

        private static bool getEnableAACBrowseP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("RadioStationsRestrictionsCfg", "EnableAACBrowse", false);
        }

        private static void setEnableMP3BrowseP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("RadioStationsRestrictionsCfg", "EnableMP3Browse", value);
        }

        private static void setEnableWMABrowseP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("RadioStationsRestrictionsCfg", "EnableWMABrowse", value);
        }

        private static void setEnableAACBrowseP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("RadioStationsRestrictionsCfg", "EnableAACBrowse", value);
        }

        /// <summary>
        /// The minimum-bitrate keys likewise total six, three for browsing and three for mass
        /// ripping, read and written independently.
        /// </summary>
        private static int getMinMP3MassRippingBitrateP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetInt("RadioStationsRestrictionsCfg", "MinMP3MassRippingBitrate", 0);
        }

        private static int getMinAACMassRippingBitrateP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetInt("RadioStationsRestrictionsCfg", "MinAACMassRippingBitrate", 0);
        }

        private static int getMinWMAMassRippingBitrateP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetInt("RadioStationsRestrictionsCfg", "MinWMAMassRippingBitrate", 0);
        }

        private static void setMinMP3MassRippingBitrateP(_RSConfigC.RSConfig cfg, int value)
        {
            cfg.SetInt("RadioStationsRestrictionsCfg", "MinMP3MassRippingBitrate", value);
        }

        private static void setMinWMAMassRippingBitrateP(_RSConfigC.RSConfig cfg, int value)
        {
            cfg.SetInt("RadioStationsRestrictionsCfg", "MinWMAMassRippingBitrate", value);
        }

        private static void setMinAACMassRippingBitrateP(_RSConfigC.RSConfig cfg, int value)
        {
            cfg.SetInt("RadioStationsRestrictionsCfg", "MinAACMassRippingBitrate", value);
        }

        private static bool getEnableMP3MassRippingP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("RadioStationsRestrictionsCfg", "EnableMP3MassRipping", false);
        }

        private static bool getEnableWMAMassRippingP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("RadioStationsRestrictionsCfg", "EnableWMAMassRipping", false);
        }

        private static bool getEnableAACMassRippingP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("RadioStationsRestrictionsCfg", "EnableAACMassRipping", false);
        }

        private static void setEnableMP3MassRippingP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("RadioStationsRestrictionsCfg", "EnableMP3MassRipping", value);
        }

        private static void setEnableWMAMassRippingP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("RadioStationsRestrictionsCfg", "EnableWMAMassRipping", value);
        }

        private static void setEnableAACMassRippingP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("RadioStationsRestrictionsCfg", "EnableAACMassRipping", value);
        }

        /// <summary>
        /// The multi-stream filter helpers use GetInt and SetInt, matching the int signatures of
        /// the public methods.
        /// </summary>
        private static int getShowMultiStreamsFilterP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetInt("RadioStationsRestrictionsCfg", "ShowMultiStreamsFilter", 0);
        }

        private static void setShowMultiStreamsFilterP(_RSConfigC.RSConfig cfg, int value)
        {
            cfg.SetInt("RadioStationsRestrictionsCfg", "ShowMultiStreamsFilter", value);
        }

        private static int getBrowsingSongDetectionRateP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetInt("RadioStationsRestrictionsCfg", "BrowsingSongDetectionRate", 0);
        }

        /// <summary>
        /// The song-detection-rate helpers use GetInt and SetInt, with 0 as the third argument on
        /// reads.
        /// </summary>
        private static void setBrowsingSongDetectionRateP(_RSConfigC.RSConfig cfg, int value)
        {
            cfg.SetInt("RadioStationsRestrictionsCfg", "BrowsingSongDetectionRate", value);
        }

        private static int getMassRippingSongDetectionRateP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetInt("RadioStationsRestrictionsCfg", "MassRippingSongDetectionRate", 0);
        }

        private static void setMassRippingSongDetectionRateP(_RSConfigC.RSConfig cfg, int value)
        {
            cfg.SetInt("RadioStationsRestrictionsCfg", "MassRippingSongDetectionRate", value);
        }

        /// <summary>
        /// The complete-songs helpers use two bool keys, one per phase, with no link between them
        /// in this class.
        /// </summary>
        private static bool getBrowsingRecordabilityStationsCompleteSongsP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("RadioStationsRestrictionsCfg", "BrowsingRecordabilityStationsCompleteSongs", false);
        }

        private static void setBrowsingRecordabilityStationsCompleteSongsP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("RadioStationsRestrictionsCfg", "BrowsingRecordabilityStationsCompleteSongs", value);
        }

        private static bool getMassRippingRecordabilityStationsCompleteSongsP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("RadioStationsRestrictionsCfg", "MassRippingRecordabilityStationsCompleteSongs", false);
        }

        private static void setMassRippingRecordabilityStationsCompleteSongsP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("RadioStationsRestrictionsCfg", "MassRippingRecordabilityStationsCompleteSongs", value);
        }

        /// <summary>
        /// The blacklist setter helper comes before its getter helper, as the public methods do;
        /// both name the same key.
        /// </summary>
        private static void setShowBlackListedStationsP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("RadioStationsRestrictionsCfg", "ShowBlackListedStations", value);
        }

        private static bool getShowBlackListedStationsP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("RadioStationsRestrictionsCfg", "ShowBlackListedStations", false);
        }
    }
}
