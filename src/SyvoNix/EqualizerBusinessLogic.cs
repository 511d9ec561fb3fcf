using log4net;
using MediaManager;
using TormeraComponents;
using BelsaTra.Prefs;
using SoundProcessing;
using ManagedConfig;
using Logging;

internal class EqualizerBusinessLogic : IEqualizerBusinessLogic
{
	private EqualizerDataModel dataModel;
}
