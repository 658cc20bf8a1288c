using System.Drawing;

namespace FenlaLia.Properties
{
    /// <summary>
    /// The window's art. AppIcon is a blank placeholder icon.
    /// </summary>
    internal static class Resources
    {
        internal static Icon AppIcon
        {
            get { return Icon.FromHandle(new Bitmap(32, 32).GetHicon()); }
        }
    }
}
