/*
 * Serves capture-video settings from two stores. The sort order is built from two numeric values
 * on MetaWebConfig.Instance. Every other property reads and writes section "CaptureVideoConfig" in
 * the shared RSConfig store through private static helpers. Nothing is cached, so each get
 * reflects the store at that moment. Setters write straight through, with no comparison and no
 * change notification. The two queued-recording-testing values are read-only here.
 */
namespace _TormeraConfig_
{
    using System;
    using System.Runtime.ExceptionServices;
    using MediaManager.TVCapture;
    using MediaManager;
    using ManagedInterfaces;
    using MetaWeb.Config;

    partial class CaptureVideoConfig
    : ICaptureVideoConfig, IDisposable
    {
        public CaptureVideoConfig()
        {
        
        }

        #pragma warning disable 1591    // Disable warnings related to missing XML documentation

        /// <summary>
        /// Builds a new sort order on every get and has no setter; it is the only property here
        /// that neither uses the RSConfig store nor calls GC.KeepAlive.
        /// </summary>
        public CaptureVideoSortOrder ItemsSortOrder
        {
            get
            {
                CaptureVideoSortOrder.EDirection e;
                // Explicit enum casts do no range check, so a stored number with no matching
                // member still becomes an EProperty or EDirection value unchanged.
                CaptureVideoSortOrder.EProperty n = (CaptureVideoSortOrder.EProperty) ManagedConfig.MetaWebConfig.Instance.VideoItemsSortOrder_Property;
                e = (CaptureVideoSortOrder.EDirection) ManagedConfig.MetaWebConfig.Instance.VideoItemsSortOrder_Direction;
                return new CaptureVideoSortOrder(n, e);
            }
        }
        #pragma warning restore 1591

        /// <summary>
        /// Maps onto the key "AnalyzeVsync", not onto a key named after the property, so a search
        /// of the store for VSyncAnalysis finds nothing.
        /// </summary>
        public bool VSyncAnalysis
        {
            get
            {
                bool b = CaptureVideoConfig.getAnalyzeVsyncP();
                GC.KeepAlive(this);
                return b;
            }
            // Writes the value on every set, even when it equals the stored one.
            set
            {
                CaptureVideoConfig.setAnalyzeVsyncP(value);
            }
        }

        public bool ShowFilterBar
        {
            get
            {
                bool b = CaptureVideoConfig.getShowFilterBarP(_RSConfigC.RSConfig.getRSConfig());
                GC.KeepAlive(this);
                return b;
            }
            set
            {
                CaptureVideoConfig.setShowFilterBarP(_RSConfigC.RSConfig.getRSConfig(), value);
            }
        }

        /// <summary>
        /// Read-only from this class and backed by the key QueuedRecordingTestingEnabled; the
        /// paired time-per-track value below is read as an int, with 0 as the third argument.
        /// </summary>
        public bool QueuedRecordingTestingEnabled
        {
            get
            {
                bool b = CaptureVideoConfig.getQueuedRecordingTestingEnabledP(_RSConfigC.RSConfig.getRSConfig());
                GC.KeepAlive(this);
                return b;
            }
        }

        public int QueuedRecordingTestingTimePerTrack
        {
            get
            {
                int b = CaptureVideoConfig.getQueuedRecordingTestingTimePerTrackP(_RSConfigC.RSConfig.getRSConfig());
                GC.KeepAlive(this);
                return b;
            }
        }

        /// <summary>
        /// The getter and the setter both fetch the config object on each call and hand it to the
        /// helper, so the instance holds no reference to the store.
        /// </summary>
        public bool AlwaysUseSelectedBrowser
        {
            get
            {
                bool b = CaptureVideoConfig.getAlwaysUseSelectedBrowserP(_RSConfigC.RSConfig.getRSConfig());
                GC.KeepAlive(this);
                return b;
            }
            set
            {
                CaptureVideoConfig.setAlwaysUseSelectedBrowserP(_RSConfigC.RSConfig.getRSConfig(), value);
            }
        }

        public bool FirefoxForceFullHDAddonInstalled
        {
            get
            {
                bool b = CaptureVideoConfig.getFirefoxForceFullHDAddonInstalledP(_RSConfigC.RSConfig.getRSConfig());
                GC.KeepAlive(this);
                return b;
            }
            set
            {
                CaptureVideoConfig.setFirefoxForceFullHDAddonInstalledP(_RSConfigC.RSConfig.getRSConfig(), value);
            }
        }

        public bool DoNotShowRAMLimitsWarningAgain
        {
            get
            {
                bool b = CaptureVideoConfig.getDoNotShowRAMLimitsWarningAgainP(_RSConfigC.RSConfig.getRSConfig());
                GC.KeepAlive(this);
                return b;
            }
            set
            {
                CaptureVideoConfig.setDoNotShowRAMLimitsWarningAgainP(_RSConfigC.RSConfig.getRSConfig(), value);
            }
        }

        void ReleaseManagedResources()
        {}

        /// <summary>
        /// On the non-disposing path this re-enters through IDisposable.Dispose, i.e. the public
        /// Dispose below, which calls Dispose(true) and suppresses finalization.
        /// </summary>
        void ReleaseUnmanagedResources()
        {
            ((IDisposable) this).Dispose();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ReleaseManagedResources();
            else
                ReleaseUnmanagedResources();
        }

        #pragma warning disable 1591    // Disable warnings related to missing XML documentation
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #pragma warning restore 1591

        /// <summary>
        /// Unlike the other helpers, this one and its setter fetch the RSConfig object themselves
        /// instead of taking it as a parameter.
        /// </summary>
        private static bool getAnalyzeVsyncP()
        {
            return _RSConfigC.RSConfig.getRSConfig().GetBool("CaptureVideoConfig", "AnalyzeVsync", false);
        }

        private static void setAnalyzeVsyncP(bool value)
        {
            _RSConfigC.RSConfig.getRSConfig().SetBool("CaptureVideoConfig", "AnalyzeVsync", value);
        }

        /// <summary>
        /// Every helper here uses section "CaptureVideoConfig". The audio class keeps its own
        /// ShowFilterBar under "CaptureAudioConfig", so the two flags are stored separately.
        /// </summary>
        private static bool getShowFilterBarP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("CaptureVideoConfig", "ShowFilterBar", false);
        }

        private static void setShowFilterBarP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("CaptureVideoConfig", "ShowFilterBar", value);
        }

        private static bool getQueuedRecordingTestingEnabledP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("CaptureVideoConfig", "QueuedRecordingTestingEnabled", false);
        }

        /// <summary>
        /// Read with GetInt and passed through unchanged, so a zero or negative stored value
        /// reaches callers as it is.
        /// </summary>
        private static int getQueuedRecordingTestingTimePerTrackP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetInt("CaptureVideoConfig", "QueuedRecordingTestingTimePerTrack", 0);
        }

        private static bool getAlwaysUseSelectedBrowserP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("CaptureVideoConfig", "AlwaysUseSelectedBrowser", false);
        }

        private static void setAlwaysUseSelectedBrowserP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("CaptureVideoConfig", "AlwaysUseSelectedBrowser", value);
        }

        private static bool getFirefoxForceFullHDAddonInstalledP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("CaptureVideoConfig", "FirefoxForceFullHDAddonInstalled", false);
        }

        private static void setFirefoxForceFullHDAddonInstalledP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("CaptureVideoConfig", "FirefoxForceFullHDAddonInstalled", value);
        }

        private static bool getDoNotShowRAMLimitsWarningAgainP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("CaptureVideoConfig", "DoNotShowRAMLimitsWarningAgain", false);
        }

        private static void setDoNotShowRAMLimitsWarningAgainP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("CaptureVideoConfig", "DoNotShowRAMLimitsWarningAgain", value);
        }
    }
}
