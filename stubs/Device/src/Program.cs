// Stand-in for the phone: a console host that installs and starts the app (its [Application] and MainLauncher
// activity), then takes one command a line from standard input and prints what the screen shows.
// Start: dotnet run --project stubs/Device -- [--data DIR] [--offline]
using System;
using System.IO;

namespace Ixrerex.Device
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var dataIndex = Array.IndexOf(args, "--data");
            var dataFolder = dataIndex >= 0 && dataIndex + 1 < args.Length
                ? args[dataIndex + 1]
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".ixrerex-device");
            Android.App.DeviceState.IsOnline = Array.IndexOf(args, "--offline") < 0;
            using (var device = new Device(dataFolder, Console.Out))
            {
                device.Start();
                string line;
                while ((line = Console.ReadLine()) != null && device.Execute(line))
                {
                }
            }
        }
    }
}
