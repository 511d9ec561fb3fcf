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
            Int32 iRet = Module1.cpl(Module1.cpk());
            GC.KeepAlive(this);
            return iRet;
        }

        public virtual Boolean getDontBotherQualityWarning()
        {
            Boolean boRet = Module1.cpj(Module1.cpk());
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual Int32 getMaxNrOfServers()
        {
            Int32 iRet = Module1.cph(Module1.cpk());
            GC.KeepAlive(this);
            return iRet;
        }

        public virtual void setMaxNrOfServers(Int32 n)
        {
            Module1.cpg(Module1.cpk(), n);
            GC.KeepAlive(this);
        }

        public virtual Boolean getLimitServers()
        {
            Boolean boRet = Module1.cpf(Module1.cpk());
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual void setLimitServers(Boolean blimit)
        {
            Module1.cpe(Module1.cpk(), blimit);
            GC.KeepAlive(this);
        }

        public virtual Boolean getNoLimitAutoRipRipping()
        {
            Boolean boRet = Module1.cor(Module1.cpk());
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual void setNoLimitAutoRipRipping(Boolean b)
        {
            Module1.coq(Module1.cpk(), b);
            GC.KeepAlive(this);
        }

        public virtual Int32 getUserBandwidth()
        {
            Int32 iRet = Module1.cpd(Module1.cpk());
            GC.KeepAlive(this);
            return iRet;
        }

        public virtual void setUserBandwidth(Int32 band)
        {
            Module1.cpc(Module1.cpk(), band);
            GC.KeepAlive(this);
        }

        public virtual Boolean getLimitBandwidth()
        {
            Boolean boRet = Module1.cpb(Module1.cpk());
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual void setLimitBandwidth(Boolean v)
        {
            Module1.cpa(Module1.cpk(), v ? 1 : 0);
            GC.KeepAlive(this);
        }

        public virtual Boolean getDebugShowRipCutSDK()
        {
            Boolean boRet = Module1.coy(Module1.cpk()) == 1 ? true : false ;
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual Boolean getDebugDoNotStartPlayStationOnForwardBtn()
        {
            Boolean boRet = Module1.cox(Module1.cpk()) == 1 ? true : false;
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual Int32 getSortType()
        {
            Int32 iRet = Module1.cov(Module1.cpk());
            GC.KeepAlive(this);
            return iRet;
        }

        public virtual void setSortType(Int32 sortType)
        {
            Module1.cou(Module1.cpk(), sortType);
            GC.KeepAlive(this);
        }

        public virtual Int32 CurrentSingleStationTab 
        { 
            set
            {
                Module1.cos(Module1.cpk(), value);
                GC.KeepAlive(this);
            }
            get
            {
                Int32 iRet = Module1.cot(Module1.cpk());
                GC.KeepAlive(this);
                return iRet;
            }
        }

        public virtual Boolean getNoLimitJob()
        {
            Boolean boRet = Module1.cop(Module1.cpk());
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual void setNoLimitJob(Boolean b)
        {
            Module1.coo(Module1.cpk(), b);
            GC.KeepAlive(this);
        }

        public virtual Boolean getShowOnlyLocalHistoryTracks()
        {
            Boolean boRet = Module1.con(Module1.cpk());
            GC.KeepAlive(this);
            return boRet;
        }

        public virtual void setShowOnlyLocalHistoryTracks(Boolean showOnlyLocalHistoryTracks)
        {
            Module1.com(Module1.cpk(), showOnlyLocalHistoryTracks);
            GC.KeepAlive(this);
        }

        public virtual Boolean StopStationIfLongSong
        {
            set
            {
                Module1.cok(Module1.cpk(), value);
                GC.KeepAlive(this);
            }
            get
            {
                Boolean boRet = Module1.col(Module1.cpk());
                GC.KeepAlive(this);
                return boRet;
            }
        }

        public virtual Int32 MaxSongLengthMinutes
        {
            set
            {
                Module1.coi(Module1.cpk(), (UInt32)value);
                GC.KeepAlive(this);
            }
            get
            {
                UInt32 iRet = Module1.coj(Module1.cpk());
                GC.KeepAlive(this);
                return (Int32)iRet;
            }
        }

        protected virtual void Dispose(Boolean disposing)
        {
        }

        ManagedInterfaces.IRippingThresholdConfig rippingThresholdConfig = null;
        ManagedInterfaces.IRadioStationsRestrictionsCfg radioStationsRestrictionsCfg = null;
        ManagedInterfaces.IRadioLeftSideRestrictionConfig radioLeftSideRestrictionCfg = null;
    }
}
