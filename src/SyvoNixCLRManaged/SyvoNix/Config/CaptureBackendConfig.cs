/*
 * Exposes one read-only flag, UpdateEnabled, fetched from the shared RSConfig store under section
 * "CaptureBackendConfig" on each get. Nothing is cached, and this class has no setter. On the
 * non-disposing path, Dispose is routed back through the public Dispose.
 */
namespace _TormeraConfig_
{
    using System;
    using System.Runtime.ExceptionServices;
    using ManagedInterfaces;
    using MetaWeb.Config;

    partial class CaptureBackendConfig : ICaptureBackendConfig, IDisposable
    {
        public CaptureBackendConfig()
        {}

        #pragma warning disable 1591    // Disable warnings related to missing XML documentation

        public bool UpdateEnabled
        {
            get
            {
                bool b = CaptureBackendConfig.getUpdateEnabledP();
                GC.KeepAlive(this);
                return b;
            }
        }

        #pragma warning restore 1591

        void ReleaseManagedResources()
        {}

        /// <summary>
        /// Reached from Dispose(false), it re-enters through IDisposable.Dispose, i.e. the public
        /// Dispose below, which runs Dispose(true).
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

        #pragma warning disable 1591    // Disable warnings related to missing XML documentation
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #pragma warning restore 1591

        private static bool getUpdateEnabledP()
        {
            // Passes true as the third argument, where most flags in these config classes pass
            // false.
            return _RSConfigC.RSConfig.getRSConfig().GetBool("CaptureBackendConfig", "UpdateEnabled", true);
        }
    }
}
