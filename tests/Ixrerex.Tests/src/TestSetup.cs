using System;
using System.IO;
using System.Runtime.CompilerServices;
using Ixrerex.DataSource;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixrerex.Tests
{
    /// <summary>
    /// One fresh Personal folder (XDG_DOCUMENTS_DIR) for the whole run (the app's data folder) and the app's DI registrations.
    /// </summary>
    public static class TestSetup
    {
        public static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "ixrerex-tests-" + Guid.NewGuid().ToString("N"));

        [ModuleInitializer]
        public static void Initialize()
        {
            Directory.CreateDirectory(DataFolder);
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", DataFolder);
            DIProvider.RegisterAllDependencies();
        }
    }
}
