using Utils;
using log4net;
using ManagedInterfaces;
using BelsaTra.Prefs;
using CaptureCore;
using MetadataRetrievalCore;
using MetadataRetrievalCore.TrackSet;
using BelsaTra.Utils;
using BelsaTra.Tormera;
using TrackSet.Tag;
using BelsaTra.Tormera.ID3v2;
using MetadataRetrievalCore.Tormera;
using TormeraComponents;
using MIUtils;
using BelsaTra;

namespace SyvoNix
{
    class RSTagLibUtils
    {
    }
}
