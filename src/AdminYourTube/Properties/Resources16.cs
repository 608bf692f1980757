/*
 * Seven read-only properties forward to the Resources images of the same names. The class keeps no
 * state of its own, so each read goes straight to Resources.
 */
namespace AdminYourTube.Properties
{
    /// <summary>
    /// The 16 pixel action images of the downloader list, taken from Resources.
    /// </summary>
    internal static class Resources16
    {
        internal static System.Drawing.Bitmap start16 { get { return Resources.start16; } }
        internal static System.Drawing.Bitmap refresh16 { get { return Resources.refresh16; } }
        /// <summary>
        /// openfolderHS keeps the Resources name, which lacks the 16 suffix of the others.
        /// </summary>
        internal static System.Drawing.Bitmap openfolderHS { get { return Resources.openfolderHS; } }
        internal static System.Drawing.Bitmap pause16 { get { return Resources.pause16; } }
        internal static System.Drawing.Bitmap resume16 { get { return Resources.resume16; } }
        internal static System.Drawing.Bitmap stop16 { get { return Resources.stop16; } }
        internal static System.Drawing.Bitmap remove16 { get { return Resources.remove16; } }
    }
}
