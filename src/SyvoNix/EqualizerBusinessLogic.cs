/*
 * Implements IEqualizerBusinessLogic around one private EqualizerDataModel field.
 */
using log4net;
using MediaManager;
using TormeraComponents;
using SoundProcessing;
using ManagedConfig;

internal class EqualizerBusinessLogic : IEqualizerBusinessLogic
{
	private EqualizerDataModel dataModel;
}
