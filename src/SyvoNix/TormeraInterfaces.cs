/*
 * Registry of service interfaces that components share: the kernel, the native manager pointer,
 * and optional services such as post processing, capture core, the features validator, the media
 * detector and converter services. The constructor stores the kernel and clears every other slot,
 * and each getter returns whatever its setter last stored, or null before that. The fields are
 * public, so code can also write them directly, as ManagedKernel does for the native manager
 * pointer. One set of slots serves both ITormeraInterfaces and InterfacesCollector.
 */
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
		/// <summary>
		/// Raw native manager pointer, allocated and freed by ManagedKernel rather than by this
		/// class.
		/// </summary>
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
			// Only the kernel is known at construction; every other slot stays null until its
			// setter runs.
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
			// A null pointer comes back as IntPtr.Zero.
			return new IntPtr(this.m_pTormeraManagerImpl);
		}

		public virtual ISyvoNix getSyvoNix()
		{
			return this.syvoNixInterface;
		}

		public virtual IAutoRipper4TrackCutRealignmentManager getAutoRipper4TrackCutRealignmentManager()
		{
			return this.autoRipperInterface4TrackCutRealignmentManager;
		}

		public virtual IPostProcessing getPostProcessing()
		{
			return this.postProcessingInterface;
		}

		public virtual ICaptureCoreManaged getCaptureCoreManaged()
		{
			return this.captureCoreManagedInterface;
		}

		public virtual IFeaturesValidator getFeaturesValidator()
		{
			return this.featuresValidatorInterface;
		}

		public virtual IMediaDetector getMediaDetector()
		{
			return this.mediaDetector;
		}

		public virtual ISearchResultDownloader getSearchResultDownloader()
		{
			return this.searchResultDownloaderInterface;
		}

		public virtual IConverterTrackCollectionAdder getConverterTrackCollectionAdder()
		{
			return this.converterTrackCollectionAdder;
		}

		public virtual IConverterService getConverterService()
		{
			return this.converterService;
		}

		public virtual IAdaptiveStreamingJoiner getAdaptiveStreamingJoiner()
		{
			return this.adaptiveStreamingJoiner;
		}

		public virtual void setAutoRipper4TrackCutRealignmentManager(IAutoRipper4TrackCutRealignmentManager ripper)
		{
			// Setters replace their slot without checks, so passing null clears it.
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
			// ManagedKernel stores its FeaturesValidator here during construction.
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
