// Stand-in for Plugin.Connectivity, written for the CyriRel project.
// Host-facing: CrossConnectivity.Current.IsConnected is true until the host sets it to false (offline).
namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static Connectivity Current { get; } = new Connectivity();
    }

    public sealed class Connectivity
    {
        /// <summary>
        /// Setting this raises no ConnectivityChanged event, which the plugin has.
        /// </summary>
        public bool IsConnected { get; set; } = true;
    }
}
