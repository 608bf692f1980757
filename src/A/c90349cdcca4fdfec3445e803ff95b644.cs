namespace A
{
    /// <summary>
    /// Hidden-string holder used by the video menu (a message box caption). Like EncodedStrings it
    /// decodes nothing: it hands back an opaque key, its own member name.
    /// </summary>
    internal static class c90349cdcca4fdfec3445e803ff95b644
    {
        internal static string c795dd93813adfca25b1dd5d52a364f56
        {
            get { return nameof(c795dd93813adfca25b1dd5d52a364f56); }
        }
    }
}
