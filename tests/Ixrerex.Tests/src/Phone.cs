using System;
using System.IO;
using System.Linq;
using Ixrerex.DataSource;

namespace Ixrerex.Tests
{
    /// <summary>
    /// The app on the device classes, in this process: commands in, what the device printed out.
    /// </summary>
    public sealed class Phone : IDisposable
    {
        private readonly StringWriter _output = new StringWriter();
        private readonly Device.Device _device;

        /// <summary>
        /// Starts the app; with no folder given, on a fresh install.
        /// </summary>
        public Phone(string dataFolder = null)
        {
            DataFolder = dataFolder ?? Path.Combine(TestSetup.DataFolder, "phone-" + Guid.NewGuid().ToString("N"));
            _device = new Device.Device(DataFolder, _output);
            _device.Start();
        }

        public string DataFolder { get; }

        /// <summary>
        /// Runs the commands and answers what the device printed meanwhile.
        /// </summary>
        public string Run(params string[] commands)
        {
            _output.GetStringBuilder().Clear();
            foreach (var command in commands)
            {
                _device.Execute(command);
            }
            return _output.ToString();
        }

        public string Screen() => Run("screen");

        /// <summary>
        /// Accepts the consent, picks the paper's towns of those rows (from 1) and opens the news.
        /// </summary>
        public string ToMain(params int[] towns)
        {
            Run("tap go_to_application_button");
            foreach (var town in towns)
            {
                Run("tap layout_city_select_cell_checkbox " + town);
            }
            return Run("tap activity_city_select_button_submit");
        }

        /// <summary>
        /// The app's process ends: its screens and the subscriptions they left on the event bus go with it.
        /// </summary>
        public void Dispose()
        {
            _device.Dispose();
            var subscriptions = typeof(NordaZa.EventBus).GetField("_subscriptions", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            ((System.Collections.IList)subscriptions.GetValue(NordaZa.EventBus.Instance)).Clear();
            BackdoorManager.SkipRodo = BackdoorManager.ForceRodo = false;
            DIProvider.RegisterAllDependencies();
        }
    }
}
