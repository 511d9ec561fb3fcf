using System;
using ManagedInterfaces;
using PostProcessing;
using CaptureCore;
using TormeraComponents;
using Converter;

namespace SyvoNix
{
	public class TormeraInterfaces : ITormeraInterfaces, InterfacesCollector
	{
		public unsafe TormeraManagerImpl* m_pTormeraManagerImpl;
		public ISyvoNix syvoNixInterface;
		public IAutoRipper4TrackCutRealignmentManager autoRipperInterface4TrackCutRealignmentManager;
		public IPostProcessing postProcessingInterface;
		public ICaptureCoreManaged 	captureCoreManagedInterface;
		public IFeaturesValidator 	featuresValidatorInterface;
		public IMediaDetector 		mediaDetector;
		public IConverterTrackCollectionAdder converterTrackCollectionAdder;
		public IConverterService converterService;
		public ISearchResultDownloader searchResultDownloaderInterface;
		public IAdaptiveStreamingJoiner adaptiveStreamingJoiner;

		public unsafe TormeraInterfaces(ISyvoNix kernel)
		{
			syvoNixInterface = kernel;
			m_pTormeraManagerImpl = null;
			autoRipperInterface4TrackCutRealignmentManager = null;
			postProcessingInterface = null;
			captureCoreManagedInterface = null;
			featuresValidatorInterface = null;
			converterTrackCollectionAdder = null;
			converterService = null;
			searchResultDownloaderInterface = null;
			adaptiveStreamingJoiner = null;
			mediaDetector = null;
		}

		public virtual unsafe IntPtr getTormeraManager()
		{
			IntPtr result;
			IntPtr value = new IntPtr((void*)(this.m_pTormeraManagerImpl));
			result = value;
			return result;
		}

		public virtual ISyvoNix getSyvoNix()
		{
			ISyvoNix result = this.syvoNixInterface;
			return result;
		}

		public virtual IAutoRipper4TrackCutRealignmentManager getAutoRipper4TrackCutRealignmentManager()
		{
			IAutoRipper4TrackCutRealignmentManager result;
			result = this.autoRipperInterface4TrackCutRealignmentManager;
			return result;
		}

		public virtual IPostProcessing getPostProcessing()
		{
			IPostProcessing result = this.postProcessingInterface;
			return result;
		}

		public virtual ICaptureCoreManaged getCaptureCoreManaged()
		{
			ICaptureCoreManaged result = this.captureCoreManagedInterface;
			return result;
		}

		public virtual IFeaturesValidator getFeaturesValidator()
		{
			IFeaturesValidator result = this.featuresValidatorInterface;
			return result;
		}

		public virtual IMediaDetector getMediaDetector()
		{
			IMediaDetector result = this.mediaDetector;
			return result;
		}

		public virtual ISearchResultDownloader getSearchResultDownloader()
		{
			ISearchResultDownloader result = this.searchResultDownloaderInterface;
			return result;
		}

		public virtual IConverterTrackCollectionAdder getConverterTrackCollectionAdder()
		{
			IConverterTrackCollectionAdder result = this.converterTrackCollectionAdder;
			return result;
		}

		public virtual IConverterService getConverterService()
		{
			IConverterService result = this.converterService;
			return result;
		}

		public virtual IAdaptiveStreamingJoiner getAdaptiveStreamingJoiner()
		{
			IAdaptiveStreamingJoiner result = this.adaptiveStreamingJoiner;
			return result;
		}

		public virtual void setAutoRipper4TrackCutRealignmentManager(IAutoRipper4TrackCutRealignmentManager ripper)
		{
			this.autoRipperInterface4TrackCutRealignmentManager = ripper;
		}

		public virtual void setPostProcessing(IPostProcessing postProcessing)
		{
			this.postProcessingInterface = postProcessing;
		}

		public virtual void setCaptureCoreManaged(ICaptureCoreManaged captureCoreManaged)
		{
			this.captureCoreManagedInterface = captureCoreManaged;
		}

		public virtual void setFeaturesValidator(IFeaturesValidator fv)
		{
			this.featuresValidatorInterface = fv;
		}

		public virtual void setMediaDetector(IMediaDetector mediaDetector)
		{
			this.mediaDetector = mediaDetector;
		}

		public virtual void setConverterTrackCollectionAdder(IConverterTrackCollectionAdder converterTrackCollectionAdder)
		{
			this.converterTrackCollectionAdder = converterTrackCollectionAdder;
		}

		public virtual void setConverterService(IConverterService converterService)
		{
			this.converterService = converterService;
		}

		public virtual void setSearchResultDownloader(ISearchResultDownloader searchResultDownloader)
		{
			this.searchResultDownloaderInterface = searchResultDownloader;
		}

		public virtual void setAdaptiveStreamingJoiner(IAdaptiveStreamingJoiner value)
		{
			this.adaptiveStreamingJoiner = value;
		}
	}
}
