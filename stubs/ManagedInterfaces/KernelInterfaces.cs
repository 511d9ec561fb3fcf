// Stand-in for the ManagedInterfaces assembly: the kernel interfaces the host programs against.
using System;
using System.Collections.Generic;
using System.Net;
using CaptureCore;
using Converter;
using PostProcessing;
using TormeraComponents;

namespace ManagedInterfaces
{
    public interface ISyvoNix
    {
    }

    public interface IUnmanagedFeatures
    {
        void SetMainEnteredTime(DateTime mainEnteredDateTime, int mainEnteredTicks);
        void InitDPISettings();
        void AddComponentDlls(ICollection<ITormeraComponent> componentDlls);
        void onFoldersListChange();
        void StartShowDialogInitProfiling();
        IAudioCutter getAudioCutter();
        IFingerPrintManager getFingerPrintManager();
        void stopTormeraNotifier();
    }

    public interface ITormeraInterfaces
    {
        IntPtr getTormeraManager();
        ISyvoNix getSyvoNix();
        IAutoRipper4TrackCutRealignmentManager getAutoRipper4TrackCutRealignmentManager();
        IPostProcessing getPostProcessing();
        ICaptureCoreManaged getCaptureCoreManaged();
        IFeaturesValidator getFeaturesValidator();
        IMediaDetector getMediaDetector();
        ISearchResultDownloader getSearchResultDownloader();
        IConverterTrackCollectionAdder getConverterTrackCollectionAdder();
        IConverterService getConverterService();
        IAdaptiveStreamingJoiner getAdaptiveStreamingJoiner();
    }

    public interface InterfacesCollector
    {
        void setAutoRipper4TrackCutRealignmentManager(IAutoRipper4TrackCutRealignmentManager ripper);
        void setPostProcessing(IPostProcessing postProcessing);
        void setCaptureCoreManaged(ICaptureCoreManaged captureCoreManaged);
        void setFeaturesValidator(IFeaturesValidator fv);
        void setMediaDetector(IMediaDetector mediaDetector);
        void setConverterTrackCollectionAdder(IConverterTrackCollectionAdder converterTrackCollectionAdder);
        void setConverterService(IConverterService converterService);
        void setSearchResultDownloader(ISearchResultDownloader searchResultDownloader);
        void setAdaptiveStreamingJoiner(IAdaptiveStreamingJoiner value);
    }

    public interface IAutoRipper4TrackCutRealignmentManager
    {
    }

    public interface IMediaDetector
    {
    }

    public interface ISearchResultDownloader
    {
    }

    public interface IAdaptiveStreamingJoiner
    {
    }

    public interface IAudioCutter
    {
    }

    public interface ITormeraHttpProxy
    {
        ICredentials Credentials { get; set; }
        string getHttpProxyValue();
    }
}
