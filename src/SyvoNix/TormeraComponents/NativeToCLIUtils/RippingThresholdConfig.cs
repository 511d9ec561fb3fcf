/*
 * Provides the ripping threshold values as read-only properties: unit times, bad and good limits,
 * and their relative thresholds. Each property forwards to its Module1 getter on the config object
 * GetRSConfig returns at the moment of the read. Nothing is cached, so a change in the native
 * config appears on the next read, and there are no setters.
 */
using System;

namespace _TormeraConfig_
{
    unsafe class RippingThresholdConfig : ManagedInterfaces.IRippingThresholdConfig, IDisposable
    {
        public RippingThresholdConfig() { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~RippingThresholdConfig()
        {
            Dispose(false);
        }

        public virtual Int32 UnitTime
        {
            get
            {
                // GC.KeepAlive keeps this instance from being finalized until the native getter
                // has returned; every property here repeats this pattern.
                Int32 iRet = Module1.GetUnitTime(Module1.GetRSConfig());
                GC.KeepAlive(this);
                return iRet;
            }
        }

        public virtual Int32 UnitTimeRel
        {
            get
            {
                Int32 iRet = Module1.GetUnitTimeRel(Module1.GetRSConfig());
                GC.KeepAlive(this);
                return iRet;
            }
        }

        public virtual Int32 BadLimit
        {
            get
            {
                Int32 iRet = Module1.GetBadLimit(Module1.GetRSConfig());
                GC.KeepAlive(this);
                return iRet;
            }
        }

        public virtual Int32 GoodLimit
        {
            get
            {
                Int32 iRet = Module1.GetGoodLimit(Module1.GetRSConfig());
                GC.KeepAlive(this);
                return iRet;
            }
        }

        public virtual Int32 BadLimitThresholdRel
        {
            get
            {
                Int32 iRet = Module1.GetBadLimitThresholdRel(Module1.GetRSConfig());
                GC.KeepAlive(this);
                return iRet;
            }
        }

        public virtual Int32 GoodLimitThresholdRel
        {
            get
            {
                Int32 iRet = Module1.GetGoodLimitThresholdRel(Module1.GetRSConfig());
                GC.KeepAlive(this);
                return iRet;
            }
        }

        /// <summary>
        /// Empty, so neither Dispose nor the finalizer frees anything; the class holds no native
        /// resources of its own.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
        }
    }
}
