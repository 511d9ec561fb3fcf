/*
 * Exposes a single podcast setting, IsSecondaryLanguageActive, stored in the process-wide
 * RSConfig. The value sits under section "PodcastConfig" with a key of the same name. The Dispose
 * methods follow the usual pattern but hold nothing to release.
 */
namespace _TormeraConfig_
{
    using ManagedInterfaces;
    using System;

    partial class PodcastConfig : IPodcastConfig, IDisposable
    {
        public PodcastConfig()
        {
        }

        #pragma warning disable 1591    // Disable warnings related to missing XML documentation

        public bool IsSecondaryLanguageActive
        {
            get
            {
                // Reads the live config on every access rather than caching, so changes made
                // elsewhere show up at once.
                bool b = getIsSecondaryLanguageActiveP(_RSConfigC.RSConfig.getRSConfig());
                // Keeps this instance alive until the native read has returned.
                GC.KeepAlive(this);
                return b;
            }
            set
            {
                setIsSecondaryLanguageActiveP(_RSConfigC.RSConfig.getRSConfig(), value);
            }
        }

        #pragma warning restore 1591

        void ReleaseManagedResources()
        {}

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ReleaseManagedResources();
        }

        #pragma warning disable 1591    // Disable warnings related to missing XML documentation
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #pragma warning restore 1591

        private static bool getIsSecondaryLanguageActiveP(_RSConfigC.RSConfig cfg)
        {
            // Returns false when the key has never been set.
            return cfg.GetBool("PodcastConfig", "IsSecondaryLanguageActive", false);
        }

        private static void setIsSecondaryLanguageActiveP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("PodcastConfig", "IsSecondaryLanguageActive", value);
        }
    }
}
