namespace AdminYourTube.Properties.Texts
{
    /// <summary>
    /// Message-box texts.
    /// </summary>
    internal static class Texts
    {
        /// <summary>
        /// Caption of information and warning boxes.
        /// </summary>
        internal static string info { get { return "Information"; } }
    }
}
