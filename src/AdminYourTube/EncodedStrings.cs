// Stand-in for the program's hidden-string table. It decodes nothing: Get(n) hands back an opaque
// key made from the number (the number as text), never the hidden text. The resources read through
// these keys (Properties/Resources.resx) carry the same keys.

/// <summary>
/// Maps a string number to its key. Declared outside any namespace, as its callers in
/// AdminYourTube.Properties and AdminYourTube.UserControls name it unqualified.
/// </summary>
internal static class EncodedStrings
{
    internal static string Get(int id)
    {
        return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
