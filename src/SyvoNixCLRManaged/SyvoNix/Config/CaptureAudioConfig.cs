/*
 * Exposes two capture-audio flags as properties stored in the shared RSConfig store under section
 * "CaptureAudioConfig". Private static helpers do the reads and writes, and they receive the
 * config object fetched anew on every access. No value is cached, so each get reflects the store
 * at that moment. Only the table-view setter compares with the stored value and raises a change
 * notification through the inherited Notify.
 */
namespace _TormeraConfig_
{
    using System;
    using System.Runtime.ExceptionServices;
    using ManagedInterfaces;
    using MediaManager;
    using MetaWeb.Config;
    using RSUtils;

    partial class CaptureAudioConfig : BindableObject, ICaptureAudioConfig, IDisposable
    {
        public CaptureAudioConfig()
        {}

        #pragma warning disable 1591    // Disable warnings related to missing XML documentation

        public bool ShowFilterBar
        {
            get
            {
                // The static helper never touches this, so KeepAlive keeps the instance reachable
                // until the config read has returned.
                bool b = CaptureAudioConfig.getShowFilterBarP(_RSConfigC.RSConfig.getRSConfig());
                GC.KeepAlive(this);
                return b;
            }
            set
            {
                // Writes on every set, even when the value is unchanged, and raises no
                // notification, unlike ShowItemsInTableView below.
                CaptureAudioConfig.setShowFilterBarP(_RSConfigC.RSConfig.getRSConfig(), value);
                GC.KeepAlive(this);
            }
        }

        public bool ShowItemsInTableView
        {
            get
            {
                bool b = CaptureAudioConfig.getShowItemsInTableViewP(_RSConfigC.RSConfig.getRSConfig());
                GC.KeepAlive(this);
                return b;
            }
            set
            {
                // Compares first, so assigning the value already held writes nothing and notifies
                // nobody: with false stored, setting true writes true and notifies, and setting
                // true again does nothing.
                if (CaptureAudioConfig.getShowItemsInTableViewP(_RSConfigC.RSConfig.getRSConfig()) != value)
                {
                    CaptureAudioConfig.setShowItemsInTableViewP(_RSConfigC.RSConfig.getRSConfig(), value);
                    Notify("ShowItemsInTableView");
                }
                GC.KeepAlive(this);
            }
        }

        #pragma warning restore 1591

        void ReleaseManagedResources()
        {}

        /// <summary>
        /// Dispose(false) lands here, and it calls back through IDisposable.Dispose, which maps to
        /// the sealed override below, so this path ends in Dispose(true) and finalizer suppression.
        /// </summary>
        void ReleaseUnmanagedResources()
        {
            ((IDisposable)this).Dispose();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ReleaseManagedResources();
            else
                ReleaseUnmanagedResources();
        }

        public sealed override void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The getter and the setter below share the section "CaptureAudioConfig" and the key
        /// "ShowFilterBar"; they are paired only by these identical strings.
        /// </summary>
        private static bool getShowFilterBarP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("CaptureAudioConfig", "ShowFilterBar", false);
        }

        private static void setShowFilterBarP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("CaptureAudioConfig", "ShowFilterBar", value);
        }

        private static bool getShowItemsInTableViewP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetBool("CaptureAudioConfig", "ShowItemsInTableView", false);
        }

        private static void setShowItemsInTableViewP(_RSConfigC.RSConfig cfg, bool value)
        {
            cfg.SetBool("CaptureAudioConfig", "ShowItemsInTableView", value);
        }
    }
}
