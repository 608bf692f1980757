namespace A
{
    /// <summary>
    /// Hidden-string accessor used by the video menu; the numbers belong to the same table as
    /// EncodedStrings, so it hands back EncodedStrings' key.
    /// </summary>
    internal static class cfabf877f47ee1d0565263048d53c07e3
    {
        internal static string c480f173bdd8e18d28fffaf16764a12fa(int id)
        {
            return EncodedStrings.Get(id);
        }
    }
}
