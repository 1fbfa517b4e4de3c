using System.Windows.Forms;

namespace VDRNET.GUI.Help
{
    /// <summary>
    /// Known problems.
    /// </summary>
    public enum Problem
    {
        /// <summary>
        /// There aren't any CaptureApplicationPlugins installed.
        /// </summary>
        NoCaptureApplicationPluginsInstalled = 0,
    }
}
