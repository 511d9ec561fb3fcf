/*
 * A managed front for the native RSConfig. The constructor stores the native config pointer and
 * registers a natively allocated listener. Dispose unregisters that listener and frees its memory.
 * The common config is created up front. Each sub-config is built on its first getter call and
 * then cached. CreateTormeraConfigImpl builds a new instance and stores it in
 * RSConfigWrapper.Instance, replacing any earlier one.
 */
using ManagedInterfaces;
using System;
using System.Security.Cryptography;
using MetaWeb.Config;
using log4net;
using _TormeraConfig_;
using System.Runtime.ExceptionServices;

public partial class TormeraConfigImpl : RSConfigWrapper, IDisposable
{
    public unsafe TormeraConfigImpl()
    {
        commonConfig = new _TormeraConfig_.CommonConfig();
        m_pRSConfig = Module1.GetRSConfig();
        // The memory is sized to the listener struct and must be freed with Module1.delete using
        // the same size, as ReleaseUnmanagedResources does.
        m_pListener = (CDummyRSConfigListener*)Module1.@new((uint)sizeof(CDummyRSConfigListener));
        RSConfig.registerListenerP(m_pListener);
        // Keeps this object reachable until the native registration above has finished.
        GC.KeepAlive(this);
    }

    public static RSConfigWrapper CreateTormeraConfigImpl()
    {
        RSConfigWrapper.Instance = new TormeraConfigImpl();

        return RSConfigWrapper.Instance;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
        // Both branches end in ReleaseUnmanagedResources, so the listener is released whether
        // cleanup comes from Dispose or from another path.
        if(disposing)
            ReleaseManagedResources();
        else
            ReleaseUnmanagedResources();
    }

    public sealed override void Dispose()
    {
        Dispose(true);
        // The native listener is already released here, so no finalizer run is needed afterwards.
        System.GC.SuppressFinalize(this);
    }

    void ReleaseManagedResources()
    {
        ReleaseUnmanagedResources();
    }

    unsafe void ReleaseUnmanagedResources()
    {
        // The listener is unregistered before its memory is freed, so the native side never holds
        // a registration to released memory.
        RSConfig.unregisterListenerP(m_pListener);

        // Nulling the pointer below means a later call skips the delete instead of freeing the
        // same block twice.
        if (m_pListener != null)
        {
            Module1.delete(m_pListener, (uint)sizeof(CDummyRSConfigListener));
            m_pListener = null;
        }

        GC.KeepAlive(this);
    }

    public override ICommonConfig getCommonConfig()
    {
        return commonConfig;
    }

    public override IAutoRipConfig getAutoRipConfig()
    {
        // Created on first request. Later calls return the same object.
        if(m_autoRipConfig == null)
        {
            m_autoRipConfig = new AutoRipConfig();
        }

        return m_autoRipConfig;
    }

    public override IPodcastConfig getPodcastConfig()
    {
        if(m_podcastConfig == null)
        {
            m_podcastConfig = new PodcastConfig();
        }

        return m_podcastConfig;
    }

    public override ICaptureBackendConfig getCaptureBackendConfig()
    {
        if(m_captureBackendConfig == null)
        {
            m_captureBackendConfig = new CaptureBackendConfig();
        }

        return m_captureBackendConfig;
    }

    public override ICaptureAudioConfig getCaptureAudioConfig()
    {
        if(m_captureAudioConfig == null)
        {
            m_captureAudioConfig = new CaptureAudioConfig();
        }

        return m_captureAudioConfig;
    }

    public override ICaptureVideoConfig getCaptureVideoConfig()
    {
        if(m_captureVideoConfig == null)
        {
            m_captureVideoConfig = new CaptureVideoConfig();
        }

        return m_captureVideoConfig;
    }

    public override unsafe System.IntPtr getUnmanagedRSConfig()
    {
        // Wraps the address from Module1.GetRSConfig. This object never frees that pointer.
        return new System.IntPtr(m_pRSConfig);
    }

    private unsafe RSConfig* m_pRSConfig;
    private ICommonConfig commonConfig;
    private IAutoRipConfig m_autoRipConfig;
    private IPodcastConfig m_podcastConfig;
    private ICaptureBackendConfig m_captureBackendConfig;
    private ICaptureAudioConfig m_captureAudioConfig;
    private ICaptureVideoConfig m_captureVideoConfig;
    private unsafe CDummyRSConfigListener* m_pListener;
}
