// Stand-in for the host program's skin library (namespace CalsaVel.MediaSoftware.Skins): the host
// can't be had here. A fixed dark palette, always in use.
using System.Drawing;

namespace CalsaVel.MediaSoftware.Skins
{
    public static class Skins
    {
        public static bool UsingCustomColors => true;

        public static class Colors
        {
            public static Color ControlDark => Color.FromArgb(45, 45, 48);
            public static Color ControlLight => Color.FromArgb(120, 120, 128);
            public static Color ControlLightLight => Color.FromArgb(70, 70, 76);
            public static Color WindowText => Color.FromArgb(230, 230, 230);
        }
    }
}
