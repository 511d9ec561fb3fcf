// Stand-in for the PluginsManager assembly: its component.
using TormeraComponents;

namespace PluginsManager
{
    public class PluginsManagerComponent : ITormeraComponent
    {
    }
}
