using System.Drawing;

namespace POS.Properties
{
    internal static class Resources
    {
        // AspOkRed is missing art: a blank placeholder image of the size a grid check cell shows.
        static Bitmap aspOkRed;

        internal static Bitmap AspOkRed
        {
            get { return aspOkRed ?? (aspOkRed = new Bitmap(16, 16)); }
        }
    }
}
