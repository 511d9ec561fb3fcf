// Stand-in for the EncodingProfiles assembly: its component.
using TormeraComponents;

namespace EncodingProfiles
{
    public class EncodingProfilesComponent : ITormeraComponent
    {
    }
}
