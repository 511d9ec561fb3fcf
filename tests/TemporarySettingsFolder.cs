using System;
using System.IO;

namespace SyvoNix.Tests
{
    public abstract class TemporarySettingsFolder : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "SyvoNixTests-" + Guid.NewGuid().ToString("N"));
        private readonly string previousSettingsPath = _RSConfigC.RSConfig.SettingsPath;

        protected TemporarySettingsFolder()
        {
            Directory.CreateDirectory(folder);
            _RSConfigC.RSConfig.SettingsPath = Path.Combine(folder, "Tormera.ini");
        }

        public virtual void Dispose()
        {
            _RSConfigC.RSConfig.SettingsPath = previousSettingsPath;
            Directory.Delete(folder, true);
        }
    }
}
