/// <summary>
/// Hidden-string accessor of ctrYouTubeVideo's InitializeComponent; the numbers belong to the same
/// table as EncodedStrings, so it hands back EncodedStrings' key.
/// </summary>
internal static class StringTable
{
    internal static string Get(int id)
    {
        return EncodedStrings.Get(id);
    }
}
