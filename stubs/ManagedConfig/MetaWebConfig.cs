// Stand-in for the ManagedConfig assembly: the video view's sort order kept in the MetaWeb settings.
namespace ManagedConfig
{
    internal class MetaWebConfig
    {
        public static MetaWebConfig Instance { get; } = new MetaWebConfig();

        public int VideoItemsSortOrder_Property { get; set; }
        public int VideoItemsSortOrder_Direction { get; set; }
    }
}
