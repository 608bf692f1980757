namespace A
{
    /// <summary>
    /// The YouTube login under the names the video menu reads: the logged-in user name and
    /// whether a user is logged in. Both forward to Globals.
    /// </summary>
    internal static class c8cf375fdd545d54773f939880c605160
    {
        internal static string cc2aaef6cce6dbb09acdcadf5d5278f89
        {
            get { return AdminYourTube.Globals.YoutubeUserName; }
        }

        internal static bool c7bc73fbf89ef3fbf2b08a74119ce04b7
        {
            get { return AdminYourTube.Globals.IsLoggedIn; }
        }
    }
}
