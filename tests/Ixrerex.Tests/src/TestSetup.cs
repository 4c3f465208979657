using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Hosting;
using Ixrerex.DataSource;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixrerex.Tests
{
    /// <summary>
    /// One fresh Personal folder (XDG_DOCUMENTS_DIR) for the whole run (the app's data folder), the back end
    /// stand-in on a free loopback port with a copy of its data (IXREREX_API_URL), and the app's DI registrations.
    /// </summary>
    public static class TestSetup
    {
        public static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "ixrerex-tests-" + Guid.NewGuid().ToString("N"));

        public static readonly string ApiDataFolder = Path.Combine(DataFolder, "api-data");

        public static string ApiUrl { get; private set; }

        /// <summary>
        /// Runs the action while the back end's data file holds the changed text, then puts the file back.
        /// </summary>
        public static void WithApiData(string name, Func<string, string> change, Action action)
        {
            var file = Path.Combine(ApiDataFolder, name);
            var current = File.ReadAllText(file);
            try
            {
                File.WriteAllText(file, change(current));
                action();
            }
            finally
            {
                File.WriteAllText(file, current);
            }
        }

        [ModuleInitializer]
        public static void Initialize()
        {
            Directory.CreateDirectory(ApiDataFolder);
            foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "data")))
            {
                File.Copy(file, Path.Combine(ApiDataFolder, Path.GetFileName(file)));
            }
            var server = ApiServer.Program.Build(new[] { "--urls", "http://127.0.0.1:0", "--DataFolder", ApiDataFolder });
            server.Start();
            ApiUrl = server.Urls.First();
            Environment.SetEnvironmentVariable("IXREREX_API_URL", ApiUrl);
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", DataFolder);
            DIProvider.RegisterAllDependencies();
            AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
            {
                try
                {
                    Directory.Delete(DataFolder, true);
                }
                catch (IOException)
                {
                }
            };
        }
    }
}
