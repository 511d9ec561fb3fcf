// Stand-in for the CaptureCore assembly: its component and its managed interface.
using TormeraComponents;

namespace CaptureCore
{
    public interface ICaptureCoreManaged
    {
    }

    public class CaptureCoreComponent : ITormeraComponent
    {
    }
}
