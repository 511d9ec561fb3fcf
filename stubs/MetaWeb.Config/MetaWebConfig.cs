// Stand-in for the MetaWeb.Config assembly: the common folders the settings name.
using System;
using System.IO;

namespace MetaWeb.Config
{
    internal class MetaWebConfig
    {
        public static MetaWebConfig Instance { get; } = new MetaWebConfig();

        public MetaWebCommonConfig CommonConfig { get; } = new MetaWebCommonConfig();
    }

    internal class MetaWebCommonConfig
    {
        public string TempFolder { get; set; } = Path.GetTempPath();
        public string CommonAppDataPath { get; } = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
    }
}
