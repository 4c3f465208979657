// Stand-in for Xam.Plugin.Connectivity: the connection state is what the device reports (`network on|off`).
using Android.App;

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static Abstractions.IConnectivity Current { get; } = new DeviceConnectivity();

        private sealed class DeviceConnectivity : Abstractions.IConnectivity
        {
            public bool IsConnected => DeviceState.IsOnline;
        }
    }
}
