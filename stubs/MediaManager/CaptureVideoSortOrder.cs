// Stand-in for the MediaManager assembly: the sort order of the recorded videos.
namespace MediaManager.TVCapture
{
    public class CaptureVideoSortOrder
    {
        public enum EProperty
        {
        }

        public enum EDirection
        {
        }

        public CaptureVideoSortOrder(EProperty property, EDirection direction)
        {
            Property = property;
            Direction = direction;
        }

        public EProperty Property { get; }
        public EDirection Direction { get; }
    }
}
