/*
 * Offers common application settings both as get/set methods and as properties. Each one forwards
 * to a private static helper that fetches the shared RSConfig store and uses section
 * "CommonConfig". Two paths, the temp folder and the common app-data path, are instead copied from
 * MetaWebConfig.Instance.CommonConfig into fields when the instance is constructed. Every
 * store-backed member calls GC.KeepAlive after its helper returns, and none caches the value. The
 * class declares no Dispose.
 */
namespace _TormeraConfig_
{
    using System;
    using System.IO.IsolatedStorage;
    using System.Windows;
    using System.Xml.Serialization;
    using ManagedInterfaces;
    using MediaManager;
    using MetaWeb.Config;

    partial class CommonConfig : ManagedInterfaces.ICommonConfig
    {
        public CommonConfig()
            : base()
        {}

        #pragma warning disable 1591    // Disable warnings related to missing XML documentation

        /// <summary>
        /// Returns the path captured by the field initializer at construction, so an existing
        /// instance does not see a later change to MetaWebConfig's TempFolder.
        /// </summary>
        public string getTempFolder()
        {
            return tempFolder;
        }

        /// <summary>
        /// A read-only flag with no matching setter; its helper passes false as the third argument.
        /// </summary>
        public bool getDebugShowUnfilteredWishlistState()
        {
            bool b = CommonConfig.getDebugShowUnfilteredWishlistStateP();
            GC.KeepAlive(this);
            return b;
        }

        /// <summary>
        /// Forms a pair with setShowPinCategoriesWarningMessage below; its third argument is false,
        /// unlike the legal-warning flags.
        /// </summary>
        public bool getShowPinCategoriesWarningMessage()
        {
            bool b = CommonConfig.getShowPinCategoriesWarningMessageP();
            GC.KeepAlive(this);
            return b;
        }

        /// <summary>
        /// Writes the same section and key that getShowPinCategoriesWarningMessage reads, so the
        /// two methods share one stored flag.
        /// </summary>
        public void setShowPinCategoriesWarningMessage(bool b)
        {
            CommonConfig.setShowPinCategoriesWarningMessageP(b);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// An integer read with 0 as the third argument and no range check; the stored value is
        /// returned as it is, negative numbers included.
        /// </summary>
        public int getForcedMainWndMinHeight()
        {
            int b = CommonConfig.getForcedMainWndMinHeightP();
            GC.KeepAlive(this);
            return b;
        }

        public bool getArtistBrowserImagesEnhancedLook()
        {
            bool b = CommonConfig.getArtistBrowserImagesEnhancedLookP();
            GC.KeepAlive(this);
            return b;
        }

        /// <summary>
        /// Stored as an int under MusicUniverseDataFileVersion; both accessors go straight to the
        /// store, and the setter writes even when the value is unchanged.
        /// </summary>
        public int MusicUniverseDataFileVersion
        {
            get
            {
                int b = CommonConfig.getMusicUniverseDataFileVersionP();
                GC.KeepAlive(this);
                return b;
            }
            set
            {
                CommonConfig.setMusicUniverseDataFileVersionP(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The three legal-warning flags and the first-run flag below pass true as the third
        /// argument to GetBool; the other CommonConfig flags pass false.
        /// </summary>
        public bool ShowLegalWarning_SearchMusicRecord
        {
            get
            {
                bool b = CommonConfig.getShowLegalWarning_SearchMusicRecordP();
                GC.KeepAlive(this);
                return b;
            }
            set
            {
                CommonConfig.setShowLegalWarning_SearchMusicRecordP(value);
                GC.KeepAlive(this);
            }
        }

        public bool ShowLegalWarning_MusicWishes
        {
            get
            {
                bool b = CommonConfig.getShowLegalWarning_MusicWishesP();
                GC.KeepAlive(this);
                return b;
            }
            set
            {
                CommonConfig.setShowLegalWarning_MusicWishesP(value);
                GC.KeepAlive(this);
            }
        }

        public bool ShowLegalWarning_SaveMusic
        {
            get
            {
                bool b = CommonConfig.getShowLegalWarning_SaveMusicP();
                GC.KeepAlive(this);
                return b;
            }
            set
            {
                CommonConfig.setShowLegalWarning_SaveMusicP(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The getter only reads this flag and never changes it; clearing it takes an explicit set.
        /// </summary>
        public bool IsFirstRunOfCurrentMajorVersion
        {
            get
            {
                bool b = CommonConfig.getIsFirstRunOfCurrentMajorVersionP();
                GC.KeepAlive(this);
                return b;
            }
            set
            {
                CommonConfig.setIsFirstRunOfCurrentMajorVersionP(value);
                GC.KeepAlive(this);
            }
        }

        #pragma warning restore 1591

        /// <summary>
        /// Field initializers run when the instance is created, before the base constructor, so
        /// both paths are read once per instance from MetaWebConfig.Instance.CommonConfig.
        /// </summary>
        private string tempFolder = MetaWebConfig.Instance.CommonConfig.TempFolder;
        private string commonAppDataPath = MetaWebConfig.Instance.CommonConfig.CommonAppDataPath;

        /// <summary>
        /// Each helper fetches the RSConfig object itself. Section "CommonConfig" plus the key name
        /// identify the value, so a getter helper and its setter helper pair only through identical
        /// strings.
        /// </summary>
        private static bool getDebugShowUnfilteredWishlistStateP()
        {
            return _RSConfigC.RSConfig.getRSConfig().GetBool("CommonConfig", "DebugShowUnfilteredWishlistState", false);
        }

        private static bool getShowPinCategoriesWarningMessageP()
        {
            return _RSConfigC.RSConfig.getRSConfig().GetBool("CommonConfig", "ShowPinCategoriesWarningMessage", false);
        }

        private static void setShowPinCategoriesWarningMessageP(bool value)
        {
            _RSConfigC.RSConfig.getRSConfig().SetBool("CommonConfig", "ShowPinCategoriesWarningMessage", value);
        }

        private static int getForcedMainWndMinHeightP()
        {
            return _RSConfigC.RSConfig.getRSConfig().GetInt("CommonConfig", "ForcedMainWndMinHeight", 0);
        }

        private static bool getArtistBrowserImagesEnhancedLookP()
        {
            return _RSConfigC.RSConfig.getRSConfig().GetBool("CommonConfig", "ArtistBrowserImagesEnhancedLook", false);
        }

        private static int getMusicUniverseDataFileVersionP()
        {
            return _RSConfigC.RSConfig.getRSConfig().GetInt("CommonConfig", "MusicUniverseDataFileVersion", 0);
        }

        private static void setMusicUniverseDataFileVersionP(int value)
        {
            _RSConfigC.RSConfig.getRSConfig().SetInt("CommonConfig", "MusicUniverseDataFileVersion", value);
        }

        private static bool getShowLegalWarning_SearchMusicRecordP()
        {
            return _RSConfigC.RSConfig.getRSConfig().GetBool("CommonConfig", "ShowLegalWarning_SearchMusicRecord", true);
        }

        private static void setShowLegalWarning_SearchMusicRecordP(bool value)
        {
            _RSConfigC.RSConfig.getRSConfig().SetBool("CommonConfig", "ShowLegalWarning_SearchMusicRecord", value);
        }

        private static bool getShowLegalWarning_MusicWishesP()
        {
            return _RSConfigC.RSConfig.getRSConfig().GetBool("CommonConfig", "ShowLegalWarning_MusicWishes", true);
        }

        private static void setShowLegalWarning_MusicWishesP(bool value)
        {
            _RSConfigC.RSConfig.getRSConfig().SetBool("CommonConfig", "ShowLegalWarning_MusicWishes", value);
        }

        private static bool getShowLegalWarning_SaveMusicP()
        {
            return _RSConfigC.RSConfig.getRSConfig().GetBool("CommonConfig", "ShowLegalWarning_SaveMusic", true);
        }

        private static void setShowLegalWarning_SaveMusicP(bool value)
        {
            _RSConfigC.RSConfig.getRSConfig().SetBool("CommonConfig", "ShowLegalWarning_SaveMusic", value);
        }

        /// <summary>
        /// Its third argument is true, matching the legal-warning getters above.
        /// </summary>
        private static bool getIsFirstRunOfCurrentMajorVersionP()
        {
            return _RSConfigC.RSConfig.getRSConfig().GetBool("CommonConfig", "IsFirstRunOfCurrentMajorVersion", true);
        }

        private static void setIsFirstRunOfCurrentMajorVersionP(bool value)
        {
            _RSConfigC.RSConfig.getRSConfig().SetBool("CommonConfig", "IsFirstRunOfCurrentMajorVersion", value);
        }
    }
}
