/*
 * Exposes the auto-rip settings to managed code through IAutoRipConfig. Each setting accessor
 * forwards to a matching Module1 function, passing whatever config object Module1.GetRSConfig
 * returns at that moment. No setting values are stored here, so a change made on the native side
 * shows up on the next read. Three sub-configuration objects are created on demand and kept for
 * the wrapper's lifetime. Each forwarding call ends with GC.KeepAlive(this), which keeps the
 * wrapper reachable until the native call has returned.
 */
using System;
using ManagedInterfaces;

namespace _TormeraConfig_
{
    unsafe class AutoRipConfig : IAutoRipConfig, IDisposable
    {
        public AutoRipConfig() { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~AutoRipConfig()
        {
            Dispose(false);
        }

        /// <summary>
        /// The object is created on the first call and cached in the field; every later call
        /// returns that same instance until the wrapper itself is collected.
        /// </summary>
        public virtual IRippingThresholdConfig getRippingThresholdConfig()
        {
            if (rippingThresholdConfig == null)
                rippingThresholdConfig = new RippingThresholdConfig();

            return rippingThresholdConfig;
        }

        public virtual IRadioStationsRestrictionsCfg getRadioStationsRestrictionsCfg()
        {
            if (radioStationsRestrictionsCfg == null)
                radioStationsRestrictionsCfg = new RadioStationsRestrictionsCfg();

            return radioStationsRestrictionsCfg;
        }

        public virtual IRadioLeftSideRestrictionConfig getRadioLeftSideRestrictionCfg()
        {
            if (radioLeftSideRestrictionCfg == null)
                radioLeftSideRestrictionCfg = new RadioLeftSideRestrictionConfig();

            return radioLeftSideRestrictionCfg;
        }

        public virtual Int32 getSoftStopTimeOut()
        {
            Int32 iRet = Module1.GetSoftStopTimeOut(Module1.GetRSConfig());
            GC.KeepAlive(this);
            return iRet;
        }

        public virtual Boolean getDontBotherQualityWarning()
        {
            Boolean boRet = Module1.GetDontBotherQualityWarning(Module1.GetRSConfig());
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual Int32 getMaxNrOfServers()
        {
            Int32 iRet = Module1.GetMaxNrOfServers(Module1.GetRSConfig());
            GC.KeepAlive(this);
            return iRet;
        }

        public virtual void setMaxNrOfServers(Int32 n)
        {
            // The value is passed on as given; no range check happens here, so any limit is up to
            // the native setter.
            Module1.SetMaxNrOfServers(Module1.GetRSConfig(), n);
            GC.KeepAlive(this);
        }

        public virtual Boolean getLimitServers()
        {
            Boolean boRet = Module1.GetLimitServers(Module1.GetRSConfig());
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual void setLimitServers(Boolean blimit)
        {
            Module1.SetLimitServers(Module1.GetRSConfig(), blimit);
            GC.KeepAlive(this);
        }

        public virtual Boolean getNoLimitAutoRipRipping()
        {
            Boolean boRet = Module1.GetNoLimitAutoRipRipping(Module1.GetRSConfig());
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual void setNoLimitAutoRipRipping(Boolean b)
        {
            Module1.SetNoLimitAutoRipRipping(Module1.GetRSConfig(), b);
            GC.KeepAlive(this);
        }

        public virtual Int32 getUserBandwidth()
        {
            Int32 iRet = Module1.GetUserBandwidth(Module1.GetRSConfig());
            GC.KeepAlive(this);
            return iRet;
        }

        public virtual void setUserBandwidth(Int32 band)
        {
            Module1.SetUserBandwidth(Module1.GetRSConfig(), band);
            GC.KeepAlive(this);
        }

        public virtual Boolean getLimitBandwidth()
        {
            Boolean boRet = Module1.GetLimitBandwidth(Module1.GetRSConfig());
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual void setLimitBandwidth(Boolean v)
        {
            // The native setter takes an integer, so true is sent as 1 and false as 0. The other
            // Boolean setters pass the bool directly.
            Module1.SetLimitBandwidth(Module1.GetRSConfig(), v ? 1 : 0);
            GC.KeepAlive(this);
        }

        public virtual Boolean getDebugShowRipCutSDK()
        {
            // The native getter returns an integer, and only exactly 1 counts as true; a stored 2,
            // for instance, reads back as false.
            Boolean boRet = Module1.GetDebugShowRipCutSDK(Module1.GetRSConfig()) == 1;
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual Boolean getDebugDoNotStartPlayStationOnForwardBtn()
        {
            // Same rule as getDebugShowRipCutSDK: only a native value of exactly 1 maps to true.
            Boolean boRet = Module1.GetDebugDoNotStartPlayStationOnForwardBtn(Module1.GetRSConfig()) == 1;
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual Int32 getSortType()
        {
            Int32 iRet = Module1.GetSortType(Module1.GetRSConfig());
            GC.KeepAlive(this);
            return iRet;
        }

        public virtual void setSortType(Int32 sortType)
        {
            Module1.SetSortType(Module1.GetRSConfig(), sortType);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Exposed as a property rather than a get/set method pair, but both accessors work on the
        /// same native config as the methods.
        /// </summary>
        public virtual Int32 CurrentSingleStationTab 
        { 
            set
            {
                Module1.SetCurrentSingleStationTab(Module1.GetRSConfig(), value);
                GC.KeepAlive(this);
            }
            get
            {
                Int32 iRet = Module1.GetCurrentSingleStationTab(Module1.GetRSConfig());
                GC.KeepAlive(this);
                return iRet;
            }
        }

        public virtual Boolean getNoLimitJob()
        {
            Boolean boRet = Module1.GetNoLimitJob(Module1.GetRSConfig());
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual void setNoLimitJob(Boolean b)
        {
            Module1.SetNoLimitJob(Module1.GetRSConfig(), b);
            GC.KeepAlive(this);
        }

        public virtual Boolean getShowOnlyLocalHistoryTracks()
        {
            Boolean boRet = Module1.GetShowOnlyLocalHistoryTracks(Module1.GetRSConfig());
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual void setShowOnlyLocalHistoryTracks(Boolean showOnlyLocalHistoryTracks)
        {
            Module1.SetShowOnlyLocalHistoryTracks(Module1.GetRSConfig(), showOnlyLocalHistoryTracks);
            GC.KeepAlive(this);
        }

        public virtual Boolean StopStationIfLongSong
        {
            set
            {
                Module1.SetStopStationIfLongSong(Module1.GetRSConfig(), value);
                GC.KeepAlive(this);
            }
            get
            {
                Boolean boRet = Module1.GetStopStationIfLongSong(Module1.GetRSConfig());
                GC.KeepAlive(this);
                return boRet;
            }
        }

        public virtual Int32 MaxSongLengthMinutes
        {
            set
            {
                // Cast to UInt32 for the native setter. In the default unchecked context a
                // negative value wraps, so -1 is stored as 4294967295.
                Module1.SetMaxSongLengthMinutes(Module1.GetRSConfig(), (UInt32)value);
                GC.KeepAlive(this);
            }
            get
            {
                // Read as UInt32 and cast back to Int32, so a stored value above 2147483647 comes
                // back negative; for example, 4294967295 reads as -1.
                UInt32 iRet = Module1.GetMaxSongLengthMinutes(Module1.GetRSConfig());
                GC.KeepAlive(this);
                return (Int32)iRet;
            }
        }

        /// <summary>
        /// Nothing to release. Dispose() and the finalizer both end here, so disposal only
        /// suppresses finalization.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
        }

        /// <summary>
        /// Sub-configuration caches; each stays null until its getter is first called.
        /// </summary>
        ManagedInterfaces.IRippingThresholdConfig rippingThresholdConfig = null;
        ManagedInterfaces.IRadioStationsRestrictionsCfg radioStationsRestrictionsCfg = null;
        ManagedInterfaces.IRadioLeftSideRestrictionConfig radioLeftSideRestrictionCfg = null;
    }
}
