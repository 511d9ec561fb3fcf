// Stand-in for the SoundProcessing assembly: the equalizer types the kernel names.
namespace SoundProcessing
{
    public interface IEqualizerBusinessLogic
    {
    }

    public class EqualizerDataModel
    {
    }
}
