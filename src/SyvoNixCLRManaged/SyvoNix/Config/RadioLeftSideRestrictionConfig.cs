/*
 * Persists one integer, the column view, in the shared RSConfig store under section
 * "RadioLeftSideRestrictionConfig" and key "ColumnView". Both public methods fetch the store on
 * each call and pass the value through unchanged, including 0 or negative numbers.
 */
namespace _TormeraConfig_
{
    using System;
    using ManagedInterfaces;

    partial class RadioLeftSideRestrictionConfig : IRadioLeftSideRestrictionConfig, IDisposable
    {
        public RadioLeftSideRestrictionConfig()
        {}

        #pragma warning disable 1591    // Disable warnings related to missing XML documentation
        public int getColumnView()
        {
            return RadioLeftSideRestrictionConfig.getColumnViewP(_RSConfigC.RSConfig.getRSConfig());
        }

        public void setColumnView(System.Int32 colCnt)
        {
            RadioLeftSideRestrictionConfig.setColumnViewP(_RSConfigC.RSConfig.getRSConfig(), colCnt);
        }

        #pragma warning restore 1591

        void ReleaseManagedResources()
        {}

        /// <summary>
        /// Only the disposing path does anything, and it runs an empty method; Dispose(false) does
        /// nothing here.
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

        private static int getColumnViewP(_RSConfigC.RSConfig cfg)
        {
            return cfg.GetInt("RadioLeftSideRestrictionConfig", "ColumnView", 0);
        }

        private static void setColumnViewP(_RSConfigC.RSConfig cfg, int value)
        {
            cfg.SetInt("RadioLeftSideRestrictionConfig", "ColumnView", value);
        }
    }
}
