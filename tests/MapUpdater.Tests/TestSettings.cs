using System;
using System.IO;
using System.Windows.Forms;
using MapUpdater.common;
using Xunit;

// One test class at a time: Mono's WinForms and libgdiplus crash now and then when forms are built
// on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MapUpdater.Tests
{
    // Settings for the program's AppSetting singleton, made once per test run before it is first
    // touched: the shipped MapUpdater.xml beside Application.StartupPath (the test host's folder
    // under dotnet test) and the per-user copy in a fresh temp folder (XDG_DATA_HOME is Mono's
    // LocalApplicationData), so tests never read or write the real user's settings.
    // Every test class that touches AppSetting calls EnsureInitialized() in its constructor.
    internal static class TestSettings
    {
        public static readonly string UserData = Path.Combine(Path.GetTempPath(), "mapupdater-tests-" + Guid.NewGuid().ToString("N"));

        static TestSettings()
        {
            Directory.CreateDirectory(UserData);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", UserData);
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MapUpdater.xml");
            string copy = Path.Combine(Application.StartupPath, "MapUpdater.xml");
            File.Copy(shipped, copy, true);
            EventHandler cleanUp = (s, e) =>
            {
                File.Delete(copy);
                if (Directory.Exists(UserData))
                {
                    Directory.Delete(UserData, true);
                }
            };
            AppDomain.CurrentDomain.DomainUnload += cleanUp;   // xunit's test domain
            AppDomain.CurrentDomain.ProcessExit += cleanUp;

            AppSetting setting = AppSetting.Instance;
            if (!setting.InitializeState || !setting.AppDataDirectory.StartsWith(UserData) || setting.ServerURL == "")
            {
                throw new InvalidOperationException("AppSetting did not load " + shipped + " into " + UserData);
            }
        }

        public static AppSetting EnsureInitialized()
        {
            return AppSetting.Instance;
        }
    }
}
