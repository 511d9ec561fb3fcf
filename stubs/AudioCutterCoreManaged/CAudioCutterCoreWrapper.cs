// Stand-in for the AudioCutterCoreManaged assembly: the audio cutter and the format enums the kernel names.
using ManagedInterfaces;

namespace AudioCutterCoreManaged
{
    public class CAudioCutterCoreWrapper : IAudioCutter
    {
    }

    public enum ESampleRate
    {
    }

    public enum EBitsPerSample
    {
    }

    public enum EChannelMode
    {
    }
}
