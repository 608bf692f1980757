using System.Resources;

namespace AdminYourTube.Res
{
    /// <summary>
    /// The images resource named by the UIType attributes of some row types. An image is found
    /// under its key followed by its size, for example ResourceManager.GetObject("channel32").
    /// </summary>
    internal static class Images
    {
        public static ResourceManager ResourceManager
        {
            get { return Properties.Resources.ResourceManager; }
        }
    }
}
