namespace AdminYourTube.UserControls
{
    /// <summary>
    /// The names of the settings tree nodes (ctrSettings), one a panel.
    /// </summary>
    public static class DicKeys
    {
        public const string Main = "Main";
        public const string Proxy = "Proxy";
        public const string License = "License";
    }
}
