namespace A
{
    /// <summary>
    /// The caption of the video menu's confirmation box; ctrUserChannelInfo uses
    /// Resources.ApplicationName in the same place.
    /// </summary>
    internal static class c90349cdcca4fdfec3445e803ff95b644
    {
        internal static string c795dd93813adfca25b1dd5d52a364f56
        {
            get { return AdminYourTube.Properties.Resources.ApplicationName; }
        }
    }
}
