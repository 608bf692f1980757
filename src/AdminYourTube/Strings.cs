namespace AdminYourTube
{
    /// <summary>
    /// Values the list renderers map to images.
    /// </summary>
    internal static class Strings
    {
        // A YouTube profile's gender, as its yt:gender element gives it.
        internal const string id_female = "f";
        internal const string id_male = "m";
    }
}
