// Stand-in for the ManagedConfig assembly: the host's view and visible-tabs settings.
namespace ManagedConfig
{
    internal class CommonConfig
    {
        public static CommonConfig Instance { get; } = new CommonConfig();

        public int TormeraView { get; set; }
    }

    internal class VisibleTabsConfig
    {
        public const int DefaultVisibleTabs = -1;

        public static VisibleTabsConfig Instance { get; } = new VisibleTabsConfig();

        public int VisibleTabs { get; set; } = DefaultVisibleTabs;

        public void ResetToDefaults()
        {
            VisibleTabs = DefaultVisibleTabs;
        }
    }
}
