using System.Drawing;

namespace VDRNET.GUI
{
    /// <summary>
    /// Images of the program, from Gfx.resx.
    /// </summary>
    internal static class Gfx
    {
        private static readonly System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager(typeof(Gfx));

        internal static Icon app_icon
        {
            get { return (Icon)_resourceManager.GetObject("app_icon"); }
        }
    }
}
