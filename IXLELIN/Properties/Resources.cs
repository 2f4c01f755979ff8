using System.Drawing;

namespace IXLELIN.Properties
{
    /// <summary>
    /// The images the windows read. The art is not part of the sources, so each is a blank
    /// placeholder of icon size.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Bitmap SingalLevel0 { get { return Blank(); } }
        internal static Bitmap SingalLevel1 { get { return Blank(); } }
        internal static Bitmap SingalLevel2 { get { return Blank(); } }
        internal static Bitmap SingalLevel3 { get { return Blank(); } }
        internal static Bitmap SingalLevel4 { get { return Blank(); } }
        internal static Bitmap SingalLevel5 { get { return Blank(); } }
        internal static Bitmap deletered_delete_exit_icon_icon { get { return Blank(); } }
        internal static Bitmap Uploads_icon_icon { get { return Blank(); } }
        internal static Bitmap Sort_A_Z { get { return Blank(); } }
    }
}
